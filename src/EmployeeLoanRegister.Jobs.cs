/*
 * Sets up a staff-loan form and writes its work through three commands that share one connection.
 * cmdT reads the lists and looks up loan ids, cmdW runs every write, and cmdR is only created
 * here. Load must run before any handler, because it builds the commands they use. Saving first
 * rebuilds the chart in g2, then writes the register row and one chart row per grid row in a
 * single transaction, reading the values back from the grid's text. Payout and recovery find the
 * loan by its Ref# and call a status procedure, and recovery also inserts a receipt in the same
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// A staff loan given and recovered, on the procedures the upgrade steps create for the
    /// register: the loan (employee, loan type from the deduction heads, amount, interest, flat or
    /// reducing, instalments, deductions from) is saved with its repayment chart
    /// (add_edit_employeeLoanRegister, add_employeeLoanRepayChart), paid out from the payment tab
    /// (update_employeeLoanRegister_status, Payment Made) and recovered instalment by instalment
    /// from the repayment tab (a receipt in sources, update_employeeLoanRegister_status_from_direct_payment),
    /// which closes it when nothing is left.
    /// </summary>
    public partial class EmployeeLoanRegister
    {
        private void EmployeeLoanRegister_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand(); cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand(); cmdT.Connection = DbModule.con;
            // The grid gets five read-only columns, and no new row, so btnChart_Click can size it
            // by setting RowCount and fill each row itself.
            g2.ColumnCount = 5;
            string[] heads = { "S#", "Due Date", "Amount", "Interest", "Total" };
            for (int i = 0; i < heads.Length; i++) g2.Columns[i].HeaderText = heads[i];
            g2.AllowUserToAddRows = false;
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            // If a list fails to load, its message is shown but the form still opens, with the
            // defaults and formLoaded set after the catch.
            try
            {
                fillList(cmbLoanType, "select salaryHead from salaryHeads where payment='N' order by slNo");
                fillList(cmbEmpNo, "select employeeNo from employees where employeeNo is not null order by employeeNo");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // With an amount of 0, btnChart_Click refuses to build a chart until a positive amount
            // is typed.
            txtAmount.Text = "0"; txtInterest.Text = "0"; txtPeriod.Text = "1";
            formLoaded = true;
        }

        /// <summary>
        /// Fills a combo from the first column of a query, after the -Select One- placeholder that
        /// btnAdd_Click compares the loan type against.
        /// </summary>
        private void fillList(ComboBox cmb, string sql)
        {
            cmdT.CommandText = sql;
            // cmdT is shared with loanSrcId, so any @pEntryNo left on it is cleared before this
            // parameterless query runs.
            cmdT.Parameters.Clear();
            cmb.Items.Clear();
            cmb.Items.Add("-Select One-");
            SqlDataReader dr = cmdT.ExecuteReader();
            while (dr.Read()) cmb.Items.Add(dr[0].ToString());
            dr.Close();
            cmb.Text = "-Select One-";
        }

        /// <summary>
        /// The repayment chart: the amount in equal instalments, one a month from the deduction
        /// month, with the interest of the month on the whole amount (flat) or on what is left.
        /// </summary>
        private void btnChart_Click(object sender, EventArgs e)
        {
            float amount, rate;
            int period;
            // Only the amount and the instalment count must be positive; the rate just has to
            // parse. An empty grid is how btnAdd_Click learns that the input was rejected.
            if (!float.TryParse(txtAmount.Text, out amount) || !float.TryParse(txtInterest.Text, out rate) || !int.TryParse(txtPeriod.Text, out period) || amount <= 0 || period <= 0)
            {
                MessageBox.Show("Loan Amount/Interest/Installments Missing!", "[Loan Register]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                g2.RowCount = 0;
                return;
            }
            // Each instalment's principal is rounded to cents, and the last one takes what is
            // left. For 1000 over 3, the rows are 333.33, 333.33 and round(1000 - 666.66) =
            // 333.34.
            float principal = (float)Math.Round(amount / period, 2), left = amount;
            // The first due date is the last day of the deduction month: the 1st of that month,
            // plus one month, minus one day.
            DateTime due = new DateTime(dtpEow.Value.Year, dtpEow.Value.Month, 1).AddMonths(1).AddDays(-1);
            g2.RowCount = period;
            for (int i = 0; i < period; i++)
            {
                float p = i == period - 1 ? (float)Math.Round(left, 2) : principal;
                // The rate is a yearly percent, so one month is rate/1200. At 12% on 1000, flat
                // gives 10.00 every month. Reducing gives 10.00, then 666.67 * 12/1200 = 6.67,
                // then 333.34 → 3.33.
                float interest = (float)Math.Round((chkFlat.Checked ? amount : left) * rate / 1200, 2);
                DataGridViewRow rw = g2.Rows[i];
                rw.Cells[0].Value = (i + 1).ToString();
                rw.Cells[1].Value = due.ToString("dd/MM/yyyy");
                rw.Cells[2].Value = p.ToString("0.00");
                rw.Cells[3].Value = interest.ToString("0.00");
                rw.Cells[4].Value = (p + interest).ToString("0.00");
                left -= p;
                // The next date is worked out from the 1st of the current due month, plus two
                // months, minus a day. This lands on the true last day of the next month, whereas
                // adding a month to a 30th would stay on the 30th.
                due = new DateTime(due.Year, due.Month, 1).AddMonths(2).AddDays(-1);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The employee number is taken from txtEmpNo. cmbEmpNo only feeds @pPreparedBy, which
            // falls back to txtEmpNo when nothing is picked.
            if (txtEntryNo.Text.Trim().Equals("") || txtEmpNo.Text.Trim().Equals("") || cmbLoanType.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Loan Ref#/Emp No/Loan Type Missing!", "[Loan Register]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The chart is rebuilt from the current fields so the saved chart matches them. If the
            // input was rejected, the error has already been shown and the grid is empty.
            btnChart_Click(sender, e);
            if (g2.RowCount == 0) return;
            string dateId = CModule.dateTimeId();
            SqlTransaction tran = DbModule.con.BeginTransaction();
            // The register row and every chart row share this transaction, so a failure in any of
            // them undoes them all.
            cmdW.Transaction = tran;
            try
            {
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "add_edit_employeeLoanRegister";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = txtEmpNo.Text.Trim();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Trim().Equals("") ? "NA" : txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // Amount, rate and period go in as the raw text of their boxes. ADO.NET converts
                // them to float when the command runs, and text that does not convert throws into
                // the catch.
                cmdW.Parameters.Add("@pLoanAmount", SqlDbType.Float).Value = txtAmount.Text;
                cmdW.Parameters.Add("@pInterestRate", SqlDbType.Float).Value = txtInterest.Text;
                cmdW.Parameters.Add("@pFlat", SqlDbType.Char).Value = chkFlat.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pPeriod", SqlDbType.Float).Value = txtPeriod.Text;
                cmdW.Parameters.Add("@pLoanType", SqlDbType.VarChar).Value = cmbLoanType.Text;
                cmdW.Parameters.Add("@pPreparedBy", SqlDbType.VarChar).Value = cmbEmpNo.Text.Equals("-Select One-") ? txtEmpNo.Text.Trim() : cmbEmpNo.Text;
                cmdW.Parameters.Add("@pDeductionFrom", SqlDbType.SmallDateTime).Value = dtpEow.Value.Date;
                cmdW.Parameters.Add("@pCfSrcId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pCfAmount", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pStaff", SqlDbType.Char).Value = "Y";
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                // The procedure gives 0 when the employee already has an open loan of this type.
                string srcId = cmdW.ExecuteScalar().ToString();
                // An empty result is refused the same way as 0. A null result would fail at
                // ToString and reach the catch, which also rolls back.
                if (srcId.Equals("0") || srcId.Equals(""))
                {
                    tran.Rollback();
                    MessageBox.Show("A " + cmbLoanType.Text + " of " + txtEmpNo.Text + " is not Closed yet..", "[Loan Register]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // CommandType is still StoredProcedure from the register call, and the parameters
                // are rebuilt for each chart row.
                cmdW.CommandText = "add_employeeLoanRepayChart";
                for (int i = 0; i < g2.RowCount; i++)
                {
                    DataGridViewRow rw = g2.Rows[i];
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    // ParseExact with a null provider uses the current culture, as ToString did
                    // when the date was written, so the '/' separator is read back the same way.
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.ParseExact(rw.Cells[1].Value.ToString(), "dd/MM/yyyy", null);
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = i + 1;
                    cmdW.Parameters.Add("@pPrincipalAmountDue", SqlDbType.Float).Value = rw.Cells[2].Value.ToString();
                    cmdW.Parameters.Add("@pInterestDue", SqlDbType.Float).Value = rw.Cells[3].Value.ToString();
                    cmdW.ExecuteNonQuery();
                }
                // The commit comes only after every instalment row is written. The message reports
                // the grid's row count, which equals the instalment count.
                tran.Commit();
                MessageBox.Show("OK..[" + g2.RowCount.ToString() + " Installments]", "[Loan Register]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                tran.Rollback();
                // A duplicate is recognised only by the text of the exception, which must contain
                // "UQ" or "duplicate key". Any other failure shows its own message.
                if (ex.ToString().Contains("UQ") || ex.ToString().Contains("duplicate key"))
                    MessageBox.Show("Duplicate Loan Ref# " + txtEntryNo.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>The register's id of a loan by its Ref# (0 when there is none).</summary>
        private string loanSrcId(string entryNo)
        {
            cmdT.CommandText = "select srcId from employeeLoanRegister where entryNo=@pEntryNo";
            cmdT.Parameters.Clear();
            // The Ref# is trimmed here, so callers may pass the textbox text as it is.
            cmdT.Parameters.AddWithValue("@pEntryNo", entryNo.Trim());
            object o = cmdT.ExecuteScalar();
            // Cleared afterwards so that fillList or a later lookup starts with no parameters.
            cmdT.Parameters.Clear();
            return o == null ? "0" : o.ToString();
        }

        /// <summary>The loan paid out to the employee: its status becomes Payment Made.</summary>
        private void btnOK6_Click(object sender, EventArgs e)
        {
            try
            {
                string srcId = loanSrcId(txtEntryNo6.Text);
                if (srcId.Equals("0"))
                {
                    MessageBox.Show("Type a Valid Loan Ref# & Try again..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Cleared so that the status update runs on its own, apart from any transaction
                // left on cmdW by an earlier save or recovery. Nothing is rolled back if it fails.
                cmdW.Transaction = null;
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "update_employeeLoanRegister_status";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate6.Value.Date;
                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Payment Made";
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..", "[Loan Payment]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Instalments recovered: a receipt (sources) with the Ref# of the repayment tab, and as
        /// many of the loan's instalments as typed marked as deducted by it.
        /// </summary>
        private void btnOk8_Click(object sender, EventArgs e)
        {
            int instalments;
            string srcId = loanSrcId(txtLoanNo8.Text);
            // The click is refused for an unknown loan Ref#, a non-numeric, zero or negative
            // instalment count, or a blank receipt Ref#.
            if (srcId.Equals("0") || !int.TryParse(txtInstalment8.Text, out instalments) || instalments <= 0 || txtEntryNo8.Text.Trim().Equals(""))
            {
                MessageBox.Show("Loan Ref#/Receipt Ref#/Installments Missing!", "[Loan Recovery]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {
                cmdW.CommandType = CommandType.Text;
                // The receipt, of type 'L', names the loan in entryNo2. SCOPE_IDENTITY in the same
                // batch returns the new row's id as a numeric value, so it is converted through
                // Int32 before use.
                cmdW.CommandText = "insert into sources(entryNo,fdate,locationId,entryNo2,tt) values(@pEntryNo,@pDate,@pLocationId,@pParticulars,'L');select SCOPE_IDENTITY()";
                cmdW.Parameters.Clear();
                cmdW.Parameters.AddWithValue("@pEntryNo", txtEntryNo8.Text.Trim());
                cmdW.Parameters.AddWithValue("@pDate", dtpDate8.Value.Date);
                cmdW.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                cmdW.Parameters.AddWithValue("@pParticulars", "Loan Recovery " + txtLoanNo8.Text.Trim());
                string billSrcId = Convert.ToInt32(cmdW.ExecuteScalar()).ToString();
                // The status procedure marks the typed number of instalments against the new
                // receipt's id, inside the same transaction as the insert.
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "update_employeeLoanRegister_status_from_direct_payment";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pInstalment", SqlDbType.SmallInt).Value = instalments;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.Date;
                cmdW.Parameters.Add("@pBillSrcId", SqlDbType.Int).Value = billSrcId;
                cmdW.ExecuteNonQuery();
                tran.Commit();
                MessageBox.Show("OK..", "[Loan Recovery]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Rolling back removes the receipt as well, so no part of a failed recovery stays
                // in the database.
                tran.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
