/*
 * Sets an employee's salary head amounts and saves them as a salary effective from a wef date.
 * Load builds a four-column grid with a hidden head id. When Tag is "empNo;slip", Load fills the
 * Emp No and runs the search itself. The search resolves employeeId, lists every salary head with
 * the amount from the latest salary on or before the wef date, and enables OK. OK reads the shared
 * employeeId and the column indices, checks every amount, then adds a salary master and its
 * non-zero sub rows in one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// An employee's salary: the amount of each salary head from a wef date. Opened from the
    /// menu (Tag "menu": type the Emp No and click Search) or from the salary bill with Tag
    /// "empNo;slip". Saving keeps the earlier salary and adds a new one from the wef date
    /// (add_edit_salaryMaster, add_salarySub), which later bills take.
    /// </summary>
    public partial class SalaryHeads : Form
    {
        /// <summary>
        /// One command serves both the text query of the search and the stored procedures of the
        /// save, so CommandType is set before each use.
        /// </summary>
        SqlCommand cmdR;
        /// <summary>
        /// "0" means no employee is loaded, and btnOk_Click refuses to save while it is "0".
        /// </summary>
        string employeeId = "0";
        /// <summary>
        /// These are the grid column indices; am is the last one, so the grid gets am + 1 = 4
        /// columns.
        /// </summary>
        int shid = 0, hd = 1, py = 2, am = 3;

        public SalaryHeads()
        {
            InitializeComponent();
        }

        private void SalaryHeads_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            dtpWef.Format = DateTimePickerFormat.Custom;
            dtpWef.CustomFormat = "dd-MM-yyyy";
            dtpWef.Value = CModule.systemDate;
            // Head id is hidden, and head and payment are read-only, which leaves Amount as the
            // only editable column.
            g1.ColumnCount = am + 1;
            g1.Columns[shid].Visible = false;
            g1.Columns[hd].HeaderText = "Salary Head";
            g1.Columns[py].HeaderText = "Payment[Y]/Deduction[N]";
            g1.Columns[am].HeaderText = "Amount";
            g1.Columns[hd].ReadOnly = true;
            g1.Columns[py].ReadOnly = true;
            g1.Columns[hd].Width = 250;
            g1.Columns[py].Width = 170;
            g1.AllowUserToAddRows = false;
            // A null Tag becomes "" and splits into one element, so nothing is searched. Tag
            // "1025;slip" fills Emp No with "1025" and searches at once, while Tag "menu" waits
            // for the user.
            string[] tg = (this.Tag ?? "").ToString().Split(';');
            if (tg.Length > 1 && tg[1].Equals("slip"))
            {
                txtEmpNo.Text = tg[0];
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Lists every salary head with the employee's amount in the salary now in force.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                // Rows are cleared first so a new search replaces the previous employee's list.
                g1.RowCount = 0;
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text.Trim());
                // A blank or "0" result means the Emp No was not found. employeeId is reset to "0"
                // so OK refuses even if an earlier search had succeeded.
                if (employeeId.Equals("") || employeeId.Equals("0"))
                {
                    employeeId = "0";
                    lblEmployee.Text = "";
                    MessageBox.Show("Type a Valid Emp No..", "[Invalid Emp No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                lblEmployee.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", txtEmpNo.Text.Trim());
                cmdR.CommandType = CommandType.Text;
                // Every salary head is listed. Its amount is the sum of the salarySub rows from
                // the single salary master with the latest wef on or before the picked date, and 0
                // if it has none. With masters wef 01-04 and 01-07 and a date of 15-05, the 01-04
                // master is used.
                cmdR.CommandText = "select sh.shId,sh.salaryHead,sh.payment,isnull((select sum(amount) from salarySub sb where sb.shId=sh.shId and sb.smId=" +
                    "(select top 1 smId from salaryMaster where employeeId=@pEmployeeId and wef<=@pDate order by wef desc)),0) 'amount' " +
                    "from salaryHeads sh order by sh.slNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpWef.Value.Date;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // The amount is shown with two decimals, and this cell text is what
                    // btnOk_Click parses later.
                    g1.Rows.Add(dr["shId"].ToString(), dr["salaryHead"].ToString(), dr["payment"].ToString(), string.Format("{0:0.00}", dr["amount"]));
                }
                dr.Close();
                // OK becomes usable only after a search has succeeded.
                btnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                // The reader is closed on failure so the shared connection can run the next
                // command.
                if (dr != null) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Saves the amounts as the employee's salary from the wef date.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            float amount;
            // One date-time id is taken for the whole save and passed to the master row as its
            // modification stamp.
            string dateTimeId = CModule.dateTimeId();
            if (employeeId.Equals("0"))
            {
                MessageBox.Show("Search an Employee first..", "[Employee Missing]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Every row must parse as a non-negative number before any write starts, so one bad
            // cell stops the save with nothing written.
            for (int i = 0; i < g1.RowCount; i++)
            {
                if (!float.TryParse((g1.Rows[i].Cells[am].Value ?? "").ToString(), out amount) || amount < 0)
                {
                    MessageBox.Show("Amount of " + g1.Rows[i].Cells[hd].Value + " is not valid..", "[Invalid Amount]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            SqlTransaction trans = DbModule.con.BeginTransaction();
            try
            {
                cmdR.Transaction = trans;
                cmdR.CommandType = CommandType.StoredProcedure;
                cmdR.CommandText = "add_edit_salaryMaster";
                cmdR.Parameters.Clear();
                // @pSmId is passed as 0, and the scalar the procedure returns is used as the
                // master id for the sub rows below.
                cmdR.Parameters.Add("@pSmId", SqlDbType.Int).Value = 0;
                cmdR.Parameters.Add("@pWef", SqlDbType.SmallDateTime).Value = dtpWef.Value.Date;
                cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdR.Parameters.Add("@pLmyUserid", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdR.Parameters.Add("@pLmydateId", SqlDbType.Int).Value = dateTimeId;
                string smId = cmdR.ExecuteScalar().ToString();
                // The procedure name is set once; only the parameters are rebuilt for each row.
                cmdR.CommandText = "add_salarySub";
                for (int i = 0; i < g1.RowCount; i++)
                {
                    amount = float.Parse(g1.Rows[i].Cells[am].Value.ToString());
                    // Zero amounts get no sub row, and the search's isnull still shows those heads
                    // as 0.
                    if (amount == 0) continue;
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSmId", SqlDbType.Int).Value = smId;
                    cmdR.Parameters.Add("@pShId", SqlDbType.SmallInt).Value = g1.Rows[i].Cells[shid].Value.ToString();
                    cmdR.Parameters.Add("@pAmount", SqlDbType.Float).Value = amount;
                    cmdR.ExecuteNonQuery();
                }
                // Commit comes only after every sub row is written, so a failure rolls back the
                // master row as well.
                trans.Commit();
                // Detaching the transaction lets later searches on cmdR run without it.
                cmdR.Transaction = null;
                MessageBox.Show("Salary of " + lblEmployee.Text + " saved wef " + dtpWef.Text, "[Salary Master]");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                cmdR.Transaction = null;
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
