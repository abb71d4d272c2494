/*
 * Handles the salary payment tab, the slip history search tab and a few grid and input helpers on
 * this form. The payment handler checks the bill date against CModule.systemDate, the non-cash
 * fields and the account ids kept in control Tags. It then begins a transaction on DbModule.con
 * and assigns it to cmdW. Inside that transaction it writes a source row, journal lines for net
 * salary and bank charges, a non-cash instrument row and the slip status, and commits after the
 * last step. The search handler fills g7 from a filtered query, and selecting a row loads the
 * linked employee lines into g71 and recomputes the totals. The clear handlers empty the grids and
 * reset the footer header texts to zero using fmtStr.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class SalarySlip : Form
    {
        /// <summary>
        /// Serves both OK and Edit. The sender is compared with btnEdit6 to delete the old non-cash
        /// rows first, and with btnOK6 to mark the slip as paid. All validation runs before the
        /// transaction starts, so an early return leaves nothing written.
        /// </summary>
        private void btnOK6_Click(object sender, EventArgs e)
        {//Salaried 
            // The progress bar is scaled to 200. The values set at each step mark progress points
            // and do not always increase.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // rslt is set to "1" here and never reassigned in this method. It becomes the credit
            // account of a cash salary line and the @pOtherAccId of that line.
            string rslt = "1", entryId = "0", srcId;
            int slNo = 0;
            string msg = "", bankAcId = "0";
            // This date id is stamped on the journal and non-cash rows as @pLmyDateId. The value
            // "0" is treated as a bad computer date and stops the save below.
            string nextDateId = CModule.dateTimeId();
            //acIds
            bankAcId = "0"; string chargesAcId = txtBankCharges62.Tag.ToString();
            string salaryHeadsLedgerAcId = g62.Tag.ToString();
            bool isDateOk = true;
            if (nextDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // TimeSpan.Days truncates toward zero, so any gap shorter than a whole day counts as
            // the same date. A bill dated one full day away gives Days = 1 or -1 and raises the
            // warning.
            if ((dtpDate6.Value - CModule.systemDate).Days != 0)
            {
                msg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate6.Text.Replace("-", "/") +
                "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                isDateOk = false;
                if (MessageBox.Show(msg + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show(msg + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Both confirmations must be answered Yes. Clearing askB4SavingHr here
                        // skips the separate "Continue with Saving?" prompt further down.
                        isDateOk = true; askB4SavingHr=false;
                    }
                }
            }
            // Answering No to either confirmation leaves isDateOk false, and the user is pointed
            // to the financial year setting instead.
            if (!isDateOk)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Any mode other than the exact text CASH is handled as bank based, so a reference
                // number and a selected company bank are both required.
                if (!cmbPaymentMode6.Text.Equals("CASH"))
                {
                    if (txtTransactionNo6.Text.Trim().Equals("") || cmbBank6.Text.Equals("-Select One-"))
                    {
                        MessageBox.Show(lblTransactionNo6.Text.Replace("*", "") + "/Company Bank Missing?", "[Check *Compulsory  Entries]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // The extra prompt appears only while askB4SavingHr is true. Answering No ends the
            // method before any database work.
            if (askB4SavingHr && MessageBox.Show("Continue with Saving?", "Salary Payment to Staff/Labourers", MessageBoxButtons.YesNo)==DialogResult.No) { return; }
            // A blank voucher number makes the method end here without a message.
            if (!txtEntryNo6.Text.Trim().Equals(""))
            {
                try
                {
                    if (!cmbPaymentMode6.Text.Equals("CASH"))
                    {
                        // The bank name is embedded in a SQL literal, so apostrophes are doubled,
                        // e.g. Bank's becomes Bank''s.
                        bankAcId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank6.Text.Replace("'", "''") + "'");
                        mainPgbar.Value = 100;
                    }
                    if (salaryHeadsLedgerAcId.Equals("0"))
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Salary A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // When chargesAcId is "0", the charges text is parsed. Blank or non-numeric
                    // text throws, and the catch below shows the exception message and stops.
                    if (chargesAcId.Equals("0") && float.Parse(txtBankCharges62.Text) > 0)
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..", "Incorrect Bank Charges Paid A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The next serial number is the returned maximum for the transaction date plus
                    // one. For example, a maximum of 7 gives 8 to the salary line and 9 to the
                    // bank charges line.
                    cmdR.CommandText = "max_slNo_on_tranDate";
                    cmdR.Parameters.Clear();
                    // ToLongDateString carries no time part, so only the calendar day is sent.
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString();
                    slNo = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                    mainPgbar.Value = 125;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    return;
                }
                // Every write from here until Commit goes through cmdW on this transaction. The
                // catch at the end rolls all of them back together.
                SqlTransaction DbTrans = DbModule.con.BeginTransaction();
                cmdW.Transaction = DbTrans;
                try
                {
                    // When editing, the existing non-cash rows of the source id held in
                    // txtEntryNo6.Tag are deleted before being written again.
                    if (sender == btnEdit6)
                    {
                        cmdW.CommandText = "delete_nonCashSources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo6.Tag.ToString();
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 150;
                    }
                    // The narration is built from three cells of g6's current row. If there is no
                    // current row, the exception falls to the catch and the transaction is rolled
                    // back.
                    msg = "Salaries to " + g6.CurrentRow.Cells[cd3].Value.ToString() + ",Paid upto " +
                    g6.CurrentRow.Cells[pu3].Value.ToString() + " [" + g6.CurrentRow.Cells[pi3].Value.ToString() + "]";
                    // The source row is written with type "B", and the value the command returns
                    // becomes entryId. That id is used by the journal lines, the non-cash row and
                    // the slip status.
                    cmdW.CommandText = "add_edit_sources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo6.Tag.ToString();
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#:" + txtEntryNo6.Text.Trim();
                    cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = msg;
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pTt", SqlDbType.Char).Value = "B";
                    entryId = cmdW.ExecuteScalar().ToString();
                    mainPgbar.Value = 100;
                    // The duplicate check runs after the insert, inside the same transaction. When
                    // the command answers "Y", the rollback removes the source row just added.
                    cmdW.CommandText = "check_duplicate_entryNo_in_sources";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#:" + txtEntryNo6.Text.Trim();
                    srcId = cmdW.ExecuteScalar().ToString();
                    mainPgbar.Value = 125;
                    if (srcId.Equals("Y"))
                    {
                        DbTrans.Rollback();
                        msg = "Duplicate Salary Voucher No:" + txtEntryNo6.Text.Trim();
                        MessageBox.Show(msg + " [Solution: Type a Ref#, and Remove Tick against Auto]", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // These parameters are later addressed by position: 1 is debit, 2 is credit, 4
                    // is amount, 5 is serial number and 8 is other account. Changing the order of
                    // these Add calls would post values to the wrong fields.
                    cmdW.CommandText = "add_edit_journal"; cmdW.Parameters.Clear();//pJournalId
                    cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value =0;
                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = entryId;
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = nextDateId;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                    // The net salary is read from g62's column header text and posted only when it
                    // is positive. The salary ledger is debited, and account "1" or the bank
                    // account is credited depending on the mode.
                    if (float.Parse(g62.Columns[ns6].HeaderText) > 0)
                    {
                        cmdW.Parameters[1].Value = salaryHeadsLedgerAcId;
                        cmdW.Parameters[2].Value = cmbPaymentMode6.Text.Equals("CASH") ? rslt : bankAcId;
                        cmdW.Parameters[4].Value = g62.Columns[ns6].HeaderText;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = rslt;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 150;
                    }
                    // The bank charges line reuses the same parameter set. It debits the charges
                    // account, credits the bank and takes the next serial number, e.g. 8 becomes
                    // 9.
                    if (!cmbPaymentMode6.Text.Equals("CASH") && float.Parse(txtBankCharges62.Text) > 0)
                    {
                        cmdW.Parameters[1].Value = chargesAcId;
                        cmdW.Parameters[2].Value = bankAcId;
                        slNo++;
                        cmdW.Parameters[4].Value = txtBankCharges62.Text;
                        cmdW.Parameters[5].Value = slNo;
                        cmdW.Parameters[8].Value = bankAcId;
                        cmdW.ExecuteNonQuery();
                    }
                    if (!cmbPaymentMode6.Text.Equals("CASH"))
                    {
                        // The instrument row records cash discount and charges as zero, and sends
                        // the bank charges as @pCharges2.
                        cmdW.CommandText = "add_nonCashSources"; cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = entryId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtTransactionNo6.Text.Trim();
                        cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode6.Text;
                        cmdW.Parameters.Add("@pInsDate", SqlDbType.SmallDateTime).Value = dtpChequeDate6.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank6.Text;
                        cmdW.Parameters.Add("@pInsAmount", SqlDbType.Float).Value = g62.Columns[ns6].HeaderText;
                        cmdW.Parameters.Add("@pCashDiscount", SqlDbType.Float).Value = "0";
                        cmdW.Parameters.Add("@pCharges", SqlDbType.Float).Value = "0";
                        // Blank charges text is sent as "0".
                        cmdW.Parameters.Add("@pCharges2", SqlDbType.Float).Value = (txtBankCharges62.Text.Equals("") ? "0" : txtBankCharges62.Text);
                        cmdW.Parameters.Add("@pParty", SqlDbType.VarChar).Value = "Salaries";
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbChequeStatus6.Text;
                        //using tranDate for Status Date
                        cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pTranType", SqlDbType.Char).Value = "SB";
                        // Blank remarks are stored as "NA".
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks6.Text.Equals("") ? "NA" : txtRemarks6.Text);
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = nextDateId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 25;
                    }
                    // Only the OK path marks the slip as Payment Made and links it to entryId
                    // through @pBillSrcId. An edit leaves the slip status as it is.
                    if (sender == btnOK6)
                    {
                        cmdW.CommandText = "update_salarySlipMaster_status";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g6.CurrentRow.Cells[srh3].Value.ToString();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Payment Made";
                        cmdW.Parameters.Add("@pBillSrcId", SqlDbType.Int).Value = entryId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 175;
                    }
                    // After the commit, OK, Edit and Remove are disabled and Print is enabled, so
                    // the same voucher cannot be submitted again from this screen.
                    DbTrans.Commit();
                    MessageBox.Show("OK..");
                    mainPgbar.Visible = false;
                    btnOK6.Enabled = false;
                    btnEdit6.Enabled = false;
                    btnRemove6.Enabled = false;
                    btnPrint6.Enabled = true;
                }
                catch (Exception ex)
                {
                    // Any failure undoes every write. An exception text containing UQ__nonCash is
                    // reported as a duplicate transaction number.
                    DbTrans.Rollback();
                    if (ex.ToString().Contains("UQ__nonCash"))
                        MessageBox.Show("Duplicate " + lblTransactionNo6.Text.Replace("*", "") + " " + txtTransactionNo6.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Switches the payment fields between cash and non-cash. For non-cash, the labels are
        /// marked compulsory and in dark red, and the status defaults to Pending for CHEQUE and
        /// Cashed for other modes. For CASH, the fields are disabled and the charges are reset to
        /// 0.00, so no charges line is posted.
        /// </summary>
        private void cmbPaymentMode6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!cmbPaymentMode6.Text.Equals("CASH"))
                {
                    lblTransactionNo6.Text = "* Chq/DD/Ref#";
                    lblCompany6.Text = "*Company Bank A/c";
                    lblTransactionNo6.ForeColor = Color.DarkRed;
                    lblCompany6.ForeColor = Color.DarkRed;
                    cmbChequeStatus6.Text = cmbPaymentMode6.Text.Equals("CHEQUE") ? "Pending" : "Cashed";
                    txtTransactionNo6.Enabled = true;
                    dtpChequeDate6.Enabled = true;
                    cmbBank6.Enabled = true;
                    dtpStatusDate6.Enabled = true;
                    cmbChequeStatus6.Enabled = true;
                    txtBankCharges62.Enabled = true;
                }
                else
                {
                    lblTransactionNo6.Text = "Chq/DD/Ref#";
                    lblCompany6.Text = "Company Bank A/c";
                    lblTransactionNo6.ForeColor = Color.Black;
                    lblCompany6.ForeColor = Color.Black;
                    txtTransactionNo6.Enabled = false;
                    dtpChequeDate6.Enabled = false;
                    cmbBank6.Enabled = false;
                    dtpStatusDate6.Enabled = false;
                    cmbChequeStatus6.Enabled = false;
                    txtBankCharges62.Enabled = false;
                    txtBankCharges62.Text = "0.00";
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Opens SalaryHeads as a dialog. Its Tag is set to the value of cell en of g1's current
        /// row followed by ";slip".
        /// </summary>
        private void btnEmpRate_Click(object sender, EventArgs e)
        {
            try
            {
                SalaryHeads sh = new SalaryHeads() { Tag = g1.CurrentRow.Cells[en].Value.ToString() + ";slip" };
                sh.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Empties the tab 5 grids and voucher number, unlocks the search inputs, and sets three
        /// g52 footer headers to zero formatted by fmtStr.
        /// </summary>
        private void btnClear5_Click(object sender, EventArgs e)
        {
            try
            {
                g5.DataSource = null; g51.DataSource = null; txtEntryNo5.Text = "";
                btnSearch5.Enabled = true;
                btnEntryNoSearch5.Enabled = true; txtEntryNo5.ReadOnly = false;
                g52.Columns[gs].HeaderText = String.Format(fmtStr, 0);
                g52.Columns[td].HeaderText = String.Format(fmtStr, 0);
                g52.Columns[ns].HeaderText = String.Format(fmtStr, 0);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Same reset for the payment tab. Print is also disabled, so it stays off until a later
        /// save enables it.
        /// </summary>
        private void btnClear6_Click(object sender, EventArgs e)
        {
            try
            {
                g6.DataSource = null;
                g61.DataSource = null;
                txtEntryNo6.Text = "";
                btnPrint6.Enabled = false;
                btnSearch6.Enabled = true;
                btnEntryNoSearch6.Enabled = true; txtEntryNo6.ReadOnly = false;
                g62.Columns[gs].HeaderText = String.Format(fmtStr,0);
                g62.Columns[td].HeaderText = String.Format(fmtStr, 0);
                g62.Columns[ns].HeaderText = String.Format(fmtStr, 0);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// The date range is inserted into the query as unpadded year-month-day text, e.g. the 3rd
        /// of May gives ...-5-3. BETWEEN includes both ends.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter DbAdapter = new SqlDataAdapter();
            DataSet DS = new DataSet();
            // dc is "2" when fmtStr is {0:0.00} and "3" otherwise. The query uses it to pick the
            // number of decimals in the amount columns.
            string dc=fmtStr=="{0:0.00}" ? "2" : "3";
            DataGridViewRow dr = null;
            string fromDate="", toDate="";
            fromDate= dtpFrom7.Value.Year+"-"+dtpFrom7.Value.Month+"-"+dtpFrom7.Value.Day;
            toDate=dtpTo7.Value.Year+"-"+dtpTo7.Value.Month+"-"+dtpTo7.Value.Day;
            // A fixed en-us TextInfo keeps the title casing of user names independent of the
            // machine culture.
            TextInfo tc = new CultureInfo("en-us", false).TextInfo;
            try
            {
                // The sender passed in is not btnClear7, so the grids are emptied while the filter
                // inputs keep their values.
                btnClear7_Click(sender, e);
                cmdT.Parameters.Clear();
                // The S# column comes back as 0 and is renumbered on the client. @pDc switches
                // each amount between DECIMAL(12,2) and DECIMAL(12,3) before it is converted to
                // text.
                string query="declare @pDc tinyint;set @pDc="+dc+
                ";select 0 'S#',srcId,entryNo + '-' + convert(varchar,fdate,103) 'Ref#', " +
                "case when sm.ftype='L' then '[Labourer]' when sm.ftype='S' then '[Staff]' when sm.ftype='D' then d.designation end 'Cadre', " +
                "convert(varchar,sm.paidUpto,103) 'Salary Upto',case when dwm='W' then 'Weekly' when dwm='M' then 'Monthly' end 'Paid In', " +
                "sm.employeeId,e.employeeNo,e.employee,sm.remarks,st.fstatus + ' on ' + convert(varchar,sm.statusdate,103) 'Status', " +
                "case when @pDc=2 " +
                "then convert(varchar,CAST(sm.grossBill AS DECIMAL(12,2))) " +
                "else convert(varchar,CAST(sm.grossBill AS DECIMAL(12,3))) end 'Gross Bill', " +
                "case when @pDc=2 " +
                "then convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,2))) " +
                "else convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,3))) end 'Total Deductions', " +
                "case when @pDc=2 " +
                "then convert(varchar,CAST(sm.netbill AS DECIMAL(12,2))) " +
                "else convert(varchar,CAST(sm.netbill AS DECIMAL(12,3))) end 'Net Bill', " +
                "u.usar 'Created',u2.usar 'Modified',sm.lmydateId,monthYear 'Salary For',sm.ftype,sm.dwm,sm.staff from  " +
                "salarySlipMaster sm join employees e on sm.employeeId=e.employeeId join prstatus st on sm.statusId=st.statusId " +
                "join users u on sm.cyUserId=u.userId join users u2 on sm.lmyUserId=u2.userId  " +
                "left join designations d on sm.fId=d.designationId " +
                "where st.fstatus=@pStatus"+
                " AND sm.paidupto BETWEEN '" + fromDate + "' AND '" + toDate + "'";
                cmdT.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus7.Text;
                // An employee number takes precedence over the designation filter. A designation
                // containing "[" is a type marker, and Substring(1,1) takes its letter, e.g.
                // [Labourer] gives L to match sm.ftype.
                if (!txtEmpNo7.Text.Equals(""))
                {
                    query += " AND e.employeeNo=@pEmpNo";
                    cmdT.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = txtEmpNo7.Text.Trim();
                }
                else if(!cmbDesignation7.Text.Equals("-Select One-"))
                {
                    if (cmbDesignation7.Text.Contains("[")) { query += " AND sm.ftype=@pFtype";
                        cmdT.Parameters.Add("@pFtype", SqlDbType.VarChar).Value = cmbDesignation7.Text.Substring(1,1);
                    }
                    else { query += " AND d.designation=@pDesignation";
                        cmdT.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation7.Text;
                    }
                }
                cmdT.CommandText = query;
                DbAdapter.SelectCommand = cmdT;
                DbAdapter.Fill(DS);
                g7.DataSource = DS.Tables[0];
                // Column widths are integer percentages of the tab width, e.g. a tab 1000 wide
                // gives 40 to the S# column and 150 to the employee column.
                int tabwidth = tabMain7.Width;
                g7.RowHeadersWidth = g1.RowHeadersWidth;
                mainPgbar.Value = 125;
                g7.Columns[sl3].Width = (tabwidth * 4 / 100); g7.Columns[ee3].Visible = false;
                g7.Columns[en3].Width = (tabwidth * 15 / 100); g7.Columns[ee3].Visible = false;
                g7.Columns[gs3].Width = (tabwidth * 12 / 100); g7.Columns[em3].Visible = false;
                g7.Columns[pu3].Width = (tabwidth * 10 / 100); g7.Columns[eih3].Visible = false;
                g7.Columns[pi3].Width = (tabwidth * 10 / 100); g7.Columns[srh3].Visible = false;
                g7.Columns[st3].Width = (tabwidth * 15 / 100); g7.Columns[rk3].Visible = false;
                g7.Columns[td3].Width = (tabwidth * 12 / 100);
                g7.Columns[ns3].Width = (tabwidth * 12 / 100);
                g7.Columns[cb3].Width = (tabwidth * 35 / 100);
                g7.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[gs3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[td3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[ns3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Rows up to RowCount - 1 are numbered from 1. Each row's user column is
                // title-cased and joined with the date from reverseDateTimeId, e.g. ADMIN becomes
                // Admin on the decoded date.
                for (int i = 0; i < g7.RowCount - 1; i++)
                {
                    dr = g7.Rows[i];
                    dr.Cells[sl].Value = (i + 1).ToString();
                    mainPgbar.Value = 135;
                    dr.Cells[cb3].Value = tc.ToTitleCase(tc.ToLower(dr.Cells[cb3].Value.ToString())) + " on " + CModule.reverseDateTimeId(dr.Cells[yd3].Value.ToString());
                    mainPgbar.Value = 195;
                }
                // When at least one data row exists, a cell is selected and g7_CellClick is called
                // directly, so the detail grid loads without a click.
                if (g7.RowCount > 1) { g7.CurrentCell = g7.Rows[sl3].Cells[sl]; g7_CellClick(sender, new DataGridViewCellEventArgs(0, 0)); }

            }
            catch (Exception ex)
            {

            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Loads the employee lines of the slip in g7's current row into g71. The source id comes
        /// from CurrentRow, not from e.RowIndex, which only serves as a range guard.
        /// </summary>
        private void g7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter DbAdapter = new SqlDataAdapter();
            DataSet DS = new DataSet();
            DataGridViewRow dr = null;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g7.RowCount - 1)
                {
                    cmdR.CommandText = "select_salarySlipEmployee_List_on_srcId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g7.CurrentRow.Cells[srh3].Value.ToString();
                    // The decimal count follows fmtStr in the same way as the search query: 2 for
                    // {0:0.00} and 3 otherwise.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr=="{0:0.00}" ? 2 : 3;
                    DbAdapter.SelectCommand = cmdR; DbAdapter.Fill(DS);
                    DbAdapter.Dispose();
                    g71.DataSource = DS.Tables[0];
                    int tabwidth = tabMain7.Width;
                    g71.Columns[smh].Visible = false;
                    mainPgbar.Value = 125;
                    g71.Columns[eih].Visible = false; g71.Columns[tph].Visible = false; g71.Columns[yn].Visible = false;
                    g71.Columns[sl].Width = 5 * tabwidth / 100;
                    g71.Columns[en].Width = 8 * tabwidth / 100;
                    g71.Columns[ee].Width = 25 * tabwidth / 100;
                    g71.Columns[gs].Width = 12 * tabwidth / 100;
                    g71.Columns[td].Width = 12 * tabwidth / 100;
                    g71.Columns[ns].Width = 12 * tabwidth / 100;
                    // g72's column widths are copied from g71 so the totals line up under the
                    // detail columns. The last column is not copied because the loop stops at
                    // ColumnCount - 1.
                    for (int i = 0; i < g71.ColumnCount - 1; i++) { g72.Columns[i].Width = g71.Columns[i].Width; }
                    // Numbers the detail rows from 1 before findTotals7 recomputes the totals.
                    for (int i = 0; i < g71.RowCount - 1; i++)
                    {
                        dr = g71.Rows[i];
                        dr.Cells[sl].Value = (i + 1).ToString();
                    }
                    findTotals7();
                }
            }
            catch (System.Exception ex)
            {

            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// The grids are always emptied. The status, designation and employee number filters are
        /// reset only when the Clear button itself is the sender, so a search keeps its filters.
        /// </summary>
        private void btnClear7_Click(object sender, EventArgs e)
        {
            try
            {
                g7.DataSource = null;
                g71.DataSource = null;
                if (sender == btnClear7)
                {
                    cmbStatus7.Text = "Payment Made";
                    cmbDesignation7.Text = "-Select One-";
                    txtEmpNo7.Text = "";
                }
                g72.Columns[gs].HeaderText = String.Format(fmtStr, 0);
                g72.Columns[td].HeaderText = String.Format(fmtStr, 0);
                g72.Columns[ns].HeaderText = String.Format(fmtStr, 0);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// For labour slips paid weekly, the chosen date must fall on the weekday name stored in
        /// dtpSalaryUpto.Tag, e.g. "Saturday". A mismatch only shows a warning and the date is not
        /// changed. formLoaded keeps the check quiet while the form loads.
        /// </summary>
        private void dtpSalaryUpto_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded && this.Tag.ToString().Contains("lab") && labSalaryDwm.Equals("W"))
            {
                if (!dtpSalaryUpto.Value.DayOfWeek.ToString().Equals(dtpSalaryUpto.Tag.ToString()))
                {
                    MessageBox.Show("Select Weekend Day [" + dtpSalaryUpto.Tag.ToString() + "]..", "[Invalid Weekend Day Selection!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Attaches g1_KeyPress to each editing control g1 shows, so keystrokes in its cells pass
        /// through that filter.
        /// </summary>
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (System.Exception ex)
            {

            }
        }
        /// <summary>
        /// The key is upper-cased first, so y and n are accepted as Y and N. Only Y, N and
        /// backspace (8) get through, and only in column yn. Every key in other columns is
        /// suppressed.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (((e.KeyChar != 'N') && (e.KeyChar != 'Y') && (e.KeyChar != 8)) || g1.CurrentCell.ColumnIndex!=yn)
                {
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {

            }
        }
    }
}
