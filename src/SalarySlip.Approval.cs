/*
 * Records the over-checking and approval sign-offs for a salary slip and handles the form's
 * smaller chores: employee-name lookups, a grid search through a context menu, clearing, the
 * absent deduction and amount-box input filtering. Both sign-off handlers follow the same
 * sequence. They check the system date id and the selections, resolve srcId from the entry number
 * and employeeId from the chosen employee number, then run stored procedures on the shared command
 * cmdW inside one transaction on DbModule.con. When the add button is the sender, the same
 * transaction also updates the slip's master status and posts a service message, so all of these
 * commit or roll back together. Several handlers branch on sender, so one method serves paired or
 * grouped controls. The handlers share form-level state such as entryNoSearchActive, formLoaded,
 * the grid column indexes and fmtStr.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

using System.Reflection;
using System.Runtime.InteropServices;

namespace Welsaren
{
    public partial class SalarySlip : System.Windows.Forms.Form
    {
        private void btnAddOverChecking_Click(object sender, EventArgs e)
        {
            // Progress is shown on a 0–200 scale, starting at 25.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // Both ids stay "0" until the lookups below fill them. "0" is also the not-found
            // result tested after the srcId lookup.
            string srcId = "0"; string employeeId = "0";

            // A date id of "0" is treated as an unusable system date and stops the save. Any other
            // value is sent later as @plmydateId and @pLmyDateId.
            string lmydateId = CModule.dateTimeId();
            if (lmydateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The checks run in order: the checking employee must be chosen first, then one of the
            // approved/rejected options. Only the first failing rule is reported.
            if (cmbEmpNo3.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Over Checked by [Emp No] is Compulsory..", cmbEmpNo3.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            else if (!(optApproved3.Checked || optRejected3.Checked))
            {
                MessageBox.Show("Select " + optApproved3.Text + "/" + optRejected3.Text + "...", cmbEmpNo3.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Doubling single quotes keeps an apostrophe in the entry number from closing the
                // SQL literal in this where clause. A result of "0" means no slip matched.
                srcId = DbModule.getSingleFieldT("salarySlipMaster", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                if (srcId.Equals("0"))
                {
                    MessageBox.Show("Incorrect Salary Ref No.. " + txtEntryNo.Text);
                    return;
                }

                // If this lookup throws, the catch below reports the error and the method returns
                // before the transaction starts.
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo3.Text);
            }
            catch (Exception er) { mainPgbar.Visible = false; MessageBox.Show(er.Message); return; }


            //Transaction starts
            SqlTransaction mytrans = DbModule.con.BeginTransaction(); cmdW.Transaction = mytrans;
            // Every command from here runs on cmdW under mytrans. The sub record, the status and
            // the message are therefore committed together, or undone together by the catch.
            try
            {
          
                // cmdW is reused for each procedure, so Clear must run before adding parameters.
                // Otherwise parameters from the previous command would be sent to this one.
                cmdW.CommandText = "add_edit_salarySlipOverCheckingSub"; cmdW.Parameters.Clear();

                // srcId and employeeId are strings that the provider converts to Int and SmallInt
                // at execution. A non-numeric value makes ExecuteNonQuery throw, which leads to
                // the rollback below.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                // The location is fixed at 1 here and in every later command of this transaction.
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                // The date is passed as its long date string, and the SmallDateTime parameter
                // converts it back when the command runs.
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime3.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = lmydateId;
                // Empty remarks are stored as "NA" rather than an empty string.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks3.Text.Equals("") ? "NA" : txtRemarks3.Text;
                // "Y" means approved and "N" means rejected; the validation above guarantees one
                // of the two options is checked.
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved3.Checked ? "Y" : "N";
                // This flag mirrors the branch below, so the procedure and the follow-up steps
                // agree on whether this is the add path.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAddOverChecking ? "Y" : "N";

                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 140;
                string message;
                // Only the add path changes the master status and posts a message. Any other
                // sender leaves both untouched.
                if (sender == btnAddOverChecking)
                {
                    cmdW.CommandText = "update_salarySlipMaster_status_on_srcId_locaionId"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // The master status becomes "Over Checked" for an approval and "Rejected"
                    // otherwise.
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = optApproved3.Checked ? "Over Checked" : "Rejected";
                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();
                    // Month, year and the reference text are joined with no separators, so the
                    // year runs straight into "RequestRef:" and the trimmed entry number follows
                    // directly.
                    message = "Employee Salary - Payroll OverChecked for the month of:" + cmbMonth.Text + nudYear.Text + "RequestRef:" + txtEntryNo.Text.Trim();
					cmdW.CommandText = "add_messageMaster_for_serviceMessage"; cmdW.Parameters.Clear();
					cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = message;
					// The message's from-date is read from dtpDate2, while the over-checking
					// record and the status date use dtpDate3.
					cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
					// The message creator is the over-checking employee resolved above, not the
					// logged-in user, who goes in @pLmyUserId.
					cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
					cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
					cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmydateId;
					cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Salary - OverChecked";
					cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
					cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
					cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
					// The form name is a semicolon-separated string that ends with the trimmed
					// entry number.
					cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Prepare Payroll;SalarySlip;menu;" + txtEntryNo.Text.Trim();

					cmdW.ExecuteNonQuery();
					mainPgbar.Value = 90;
                }
                // The commit happens only after every command succeeded, and "OK.." is shown only
                // after it.
                mytrans.Commit();
                MessageBox.Show("OK..");
             
            }
            catch (Exception er)
            {
                // Rollback undoes whichever commands already ran in this transaction, then the
                // database error text is shown.
                mytrans.Rollback(); MessageBox.Show(er.Message.ToString());
            }

            // The progress bar is hidden whether the transaction committed or rolled back.
            mainPgbar.Visible = false;

        }

        private void cmbEmpNo3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Follows the same steps as the over-checking handler, but uses the controls suffixed 4,
        /// the approval sub procedure and the status "Approved"/"Rejected". The add path is chosen
        /// when the sender is btnAddApproval.
        /// </summary>
        private void btnApproval_Click(object sender, EventArgs e)
        {

            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string srcId = "0"; string employeeId = "0";

            string lmydateId = CModule.dateTimeId();
            if (lmydateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The approving employee is checked first, then the approved/rejected choice; only the
            // first failing rule is reported.
            if (cmbEmpNo4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo4.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            else if (!(optApproved4.Checked || optRejected4.Checked))
            {
                MessageBox.Show("Select " + optApproved4.Text + "/" + optRejected4.Text + "...", cmbEmpNo4.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Quotes are doubled for the same reason as in the over-checking lookup, and "0"
                // again means the entry number matched no slip.
                srcId = DbModule.getSingleFieldT("salarySlipMaster", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                if (srcId.Equals("0"))
                {
                    MessageBox.Show("Incorrect Salary Ref No.. " + txtEntryNo.Text);
                    return;
                }

                // If this lookup throws, the error is reported and the transaction below does not
                // run.
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo4.Text);
            }
            catch (Exception er) { mainPgbar.Visible = false; MessageBox.Show(er.Message); return; }


            //Transaction starts
            SqlTransaction mytrans = DbModule.con.BeginTransaction(); cmdW.Transaction = mytrans;
            try
            {

                // Parameters are cleared before reuse of the shared cmdW, as in every command of
                // this transaction.
                cmdW.CommandText = "add_edit_salarySlipApprovalSub"; cmdW.Parameters.Clear();

                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime4.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = lmydateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks4.Text.Equals("") ? "NA" : txtRemarks4.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved4.Checked ? "Y" : "N";
                // "Y" is sent only when btnAddApproval raised the event, and the same test below
                // gates the status and message steps.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAddApproval ? "Y" : "N";

                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 120;
                string message;
                if (sender == btnAddApproval)
                {
                    cmdW.CommandText = "update_salarySlipMaster_status_on_srcId_locaionId"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // The master status becomes "Approved" for an approval and "Rejected"
                    // otherwise.
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = optApproved4.Checked ? "Approved" : "Rejected";
                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();
                    // As with over-checking, month, year and reference are concatenated without
                    // separators.
                    message = "Employee Salary - Payroll Approved for the month of:" + cmbMonth.Text + nudYear.Text + "RequestRef:" + txtEntryNo.Text.Trim();
                    cmdW.CommandText = "add_messageMaster_for_serviceMessage"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = message;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmydateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Salary - Payroll Approved";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Prepare Payroll;SalarySlip;menu;" + txtEntryNo.Text.Trim();
                    
					cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 130;
                }
                // The approval record, status and message become visible together only at this
                // commit.
                mytrans.Commit();
                MessageBox.Show("OK..");

            }
            catch (Exception er)
            {
                // Any failing command undoes the earlier ones in this transaction before the error
                // is shown.
                mytrans.Rollback(); MessageBox.Show(er.Message.ToString());
            }

            mainPgbar.Visible = false;



        }

        /// <summary>
        /// Shows the selected employee's last name in lblEmployee4. Nothing happens while
        /// entryNoSearchActive is set, and lookup errors are swallowed, leaving the label's
        /// previous text.
        /// </summary>
        private void cmbEmpNo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!entryNoSearchActive)
            {
                try
                {
                    // The placeholder entry clears the label instead of querying the database.
                    if (cmbEmpNo4.Text.Equals("-Select One-"))
                    {
                        lblEmployee4.Text = "";
                    }
                    else
                    {
                        lblEmployee4.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo4.Text);
                    }
                }
                catch (Exception er)
                {
                }
            }
        }

        private void btnAddPassed_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works like the handler for cmbEmpNo4, but fills lblEmployee5 from cmbEmpNo5.
        /// </summary>
        private void cmbEmpNo5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!entryNoSearchActive)
            {
                try
                {
                    if (cmbEmpNo5.Text.Equals("-Select One-"))
                    {
                        lblEmployee5.Text = "";
                    }
                    else
                    {
                        lblEmployee5.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo5.Text);
                    }
                }
                catch (Exception er)
                {
                }
            }
        }

        /// <summary>
        /// Passes its own sender and arguments straight on to btnAdd_Click.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help text is shown verbatim in a message box titled with the form caption.
            string msg = "Help: [1] What happens when Clicked on Prepare?  List of Employees in the Payroll [ie., Employee Rates given], who are not on Annual Leave [their Salary might have been drawn already] are appearing here.  Understand that, if an Employee's salary was drawn for the month already, his/her name will not appear again.  See, we can prepare single Employee/Department/Division salary seperately. if prepared so, such names will not appear in the Company Payroll.  [CAUTION!  Employees must be [ON PROBATION/REGULAR] for drawing Salary]\n\n"
                 + " [2].   How to Cross Verify the List?  Refer to Employee Reports->Help?    and use the FORMULA:   ([Employees in Payroll and ON PROBATION]  +  [Employees in Payroll and ON REGULAR]   +    [Employees in Payroll and ON ANNUAL LEAVE])  -  [Employees whose Salary drawn for the Month]\n\n"
                 + "[3].   Why ON ANNUAL LEAVE cases Added?  Anuual Leave is a 2 step procedure. (i) Give A/L Salary, during this stage Payroll Locked, for the Emplyee, for the Salary Drawn period, so that duplication is avoided  [See Leave Reports->Annul Leaeve->Payroll Lock].   (ii) When the Employee actually enters on A/L, it is recorded  in Leave Request->In Leave Tab.  Now, Employee Status changed to ON ANNUAL LEAVE.\n\n"
                 + "[4].  Formula illustrated as an Example:   Total Employees on Pyroll-25, [ie., On Probation/Regular Cases], 2 went on A/L, drawing salary upto 12-01-14, Payroll Lock [Dec/13].  So, Dec/13's List should show only 23 Nos.     [CASE I].  Only step (i) finished, ie., Salary Drawn, but Status not Changed.  Here, On Probation/Regular cases: 25 - Salary Drawn for Dec/13 cases: 2.  Ok, 25-2 gives 23.     [CASE II]. Both steps finished,  Salary Drawn, and Status also Changed.   Here, On Probation/Regular cases: 23  + On Annual Leave cases 2  - Salary Drawn for Dec/13 cases: 2.  Ok, 23+2-2 gives 23.\n\n\n"
                 + "[CAUTION!  If one Deduction was not effected in Previous Month(s), Missing Amount will also be Deducted in this Mohth]";
            MessageBox.Show(msg, this.Text + "  [Help?]");
        }

        /// <summary>
        /// Walks the rows of g1 except the last one and stops at the first row whose en cell
        /// differs from xValue. A null cell throws, and the exception is swallowed.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string xValue = "20130031"; DataGridViewRow dr = null;
            try
            {
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];
                    if (!(dr.Cells[en].Value.ToString().Equals(xValue))) break;
                }
            }
            catch (Exception er)
            {
            }


        }

        /// <summary>
        /// A right click hides lblEmpSlNo, opens the context menu at the pointer position inside g1
        /// and focuses the search box so the user can type at once.
        /// </summary>
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                lblEmpSlNo.Visible = false;
                contextMenuStrip1.Show(g1, new Point(e.X, e.Y));
                toolStripTextBox2.Focus();
            }
        }

        private void toolStripTextBox2_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the menu closes, the label is shown again as "S#". The first row whose en cell
        /// equals the typed text then sets it to "S# " plus that row's sl value; if a matching
        /// row's sl is 7, the label reads "S# 7". A null cell stops the search silently and leaves
        /// the label at "S#".
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            DataGridViewRow dr = null;
            lblEmpSlNo.Visible = true; lblEmpSlNo.Text = "S#";
            try
            {
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];
                    if (dr.Cells[en].Value.ToString().Equals(toolStripTextBox2.Text))
                    {
                        lblEmpSlNo.Text = "S# " + dr.Cells[sl].Value.ToString(); break;
                    }
                }
            }
            catch (Exception er)
            {
            }

        }

        private void chkEmployeeList_Click(object sender, EventArgs e)
        {

        }

        private void toggleButtons(bool enableAdd, bool enableAll)
        {


        }

        /// <summary>
        /// Re-enables the period and filter inputs, disables the action and output buttons and
        /// resets txtEntryNo.Tag to "0". It then blanks the grids and the header text of g2 and g4.
        /// Any error stops the reset part-way without a message.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = null;
            try
            {
                cmbMonth.Enabled = true; nudYear.Enabled = true; dtpSalaryUpto.Enabled = true; dtpSalaryUpto.Enabled = true;
                cmbDesignation.Enabled = true; txtEmpNo.ReadOnly = false;
                btnAdd.Enabled = false; btnEditEmpSalary.Enabled = false; txtEntryNo.Tag = "0"; txtEntryNo.ReadOnly = false;

                // With RowCount set to 2, the loop below runs only for i = 0, blanking columns 0
                // through tph (inclusive) of the first row.
                g1.RowCount = 2;
                btnEmpRate.Enabled = false;
                btnPrint.Enabled = false; btnExcel.Enabled = false;

                for (int i = 0; i < g1.Rows.Count - 1; i++)
                {
                    dr = g1.Rows[i];
                    for (int j = 0; j <= tph; j++)
                    {
                        dr.Cells[j].Value = "";
                    }
                }
                // In g2, the header of column yn is blanked, and the headers of gs, td and ns are
                // set to zero formatted with fmtStr.
                g2.Columns[yn].HeaderText = "";
                g2.Columns[gs].HeaderText = string.Format(fmtStr, 0.00);
                g2.Columns[td].HeaderText = string.Format(fmtStr, 0.00);
                g2.Columns[ns].HeaderText = string.Format(fmtStr, 0.00);


                // Every row of g3 except the last has all its cells blanked.
                for (int i = 0; i < g3.Rows.Count - 1; i++)
                {
                    dr = g3.Rows[i];
                    for (int j = 0; j < g3.ColumnCount; j++)
                    {
                        dr.Cells[j].Value = "";
                    }
                }
                g4.Columns[am1].HeaderText = string.Format(fmtStr, 0.00);
                g4.Columns[am2].HeaderText = string.Format(fmtStr, 0.00);
                lblNetSalary.Text = string.Format(fmtStr, 0.00);

                btnPrint.Enabled = false; btnExcel.Enabled = false;

            }
            catch (Exception er)
            {

            }


        }

        /// <summary>
        /// clearEmp also clears the employee details and re-enables txtEmpNo. resetEntryNo fetches
        /// a fresh entry number from DbModule.getEntryNo. The amount boxes, net salary and g3 rows
        /// are cleared in every case, but if getEntryNo throws, that remaining clearing is skipped
        /// because the catch ends the method.
        /// </summary>
        private void clearControls(bool clearEmp, bool resetEntryNo)
        {
            try
            {
                if (clearEmp)
                {
                    lblEmpDetails.Text = "";
                    txtEmpNo.Text = ""; txtEmpNo.Enabled = true;
                }
                if (resetEntryNo)
                {
                    txtEntryNo.Text = DbModule.getEntryNo("employeeRequestNo", 1);
                }

                txtSl.Text = ""; txtSa1.Text = ""; txtAm1.Text = ""; txtSa2.Text = ""; txtAm2.Text = "";
                DataGridViewRow dr = null;
                lblNetSalary.Text = string.Format(fmtStr, 0.00);
                for (int j = 0; j < g3.RowCount - 1; j++)
                {
                    dr = g3.Rows[j];
                    for (int i = 0; i < g3.ColumnCount; i++)
                    {
                        dr.Cells[i].Value = "";
                    }
                }

            }
            catch (Exception er)
            {
            }
        }

        /// <summary>
        /// Returns 0 unless absentCutRateFlat is set. The rate comes from the first key u from 1 to
        /// 30 that is at least absent and has a positive rule value. Rates found at smaller keys
        /// are discarded, and a missing key reads as null and leaves the rate at 0. For example,
        /// with only "3" → "50", absent 2 and gross 3000: u = 3 gives rate 50. Percentage mode
        /// yields 3000/30 × 0.5 × 2 = 100, and flat mode yields 50 × 2 = 100. A parse error returns
        /// 0.
        /// </summary>
        private float getAbsentCutAmount(float grossSalary, float absent)
        {
            float absentCutAmount = 0;
            float rate = 0; float u = 0;

            try
            {

                if (absentCutRateFlat)
                {
                    for (u = 1; u <= 30.0f; u++)
                    {
                        if (absentRule[u.ToString()] != null)
                            rate = float.Parse(absentRule[u.ToString()].ToString());
                        if (u >= absent && rate > 0)
                            break;
                        else
                            rate = 0;
                    }

                    // absentCutRateRate treats the rule value as a percent of one day's pay on a
                    // 30-day month; otherwise it is a fixed amount per absent day.
                    if (absentCutRateRate)
                    {
                        absentCutAmount = (grossSalary / 30.0f) * (rate / 100.0f) * absent;
                    }
                    else
                    {
                        absentCutAmount = rate * absent;
                    }
                }
            }
            catch (Exception er)
            {

            }

            return absentCutAmount;
        }

        /// <summary>
        /// Shared by txtEmpNo, cmbDepartment and cmbDivision. Leaving one of them with a value
        /// resets the other two, so the selection narrows to a single employee, department or
        /// division.
        /// </summary>
        private void txtEmpNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!(txtEmpNo.Text.Equals("")) && (sender == txtEmpNo))
                {
                    cmbDepartment.Text = "-Select One-"; cmbDivision.Text = "-Select One-";
                }
                else if (!(cmbDepartment.Text.Equals("-Select One-")) && (sender == cmbDepartment))
                {
                    cmbDivision.Text = "-Select One-"; txtEmpNo.Text = "";
                }
                else if (!(cmbDivision.Text.Equals("-Select One-")) && (sender == cmbDivision))
                {
                    cmbDepartment.Text = "-Select One-"; txtEmpNo.Text = "";
                }


            }
            catch (Exception er)
            {
            }
        }

        /// <summary>
        /// Lowercasing first lets ToTitleCase change all-capital words too, since it leaves fully
        /// uppercase words as they are. For example, "PAID IN FULL" becomes "Paid In Full".
        /// </summary>
        private void txtRemarks_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo ti = null;
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-us", false);
                ti = ci.TextInfo;
                txtRemarks.Text = ti.ToTitleCase(ti.ToLower(txtRemarks.Text));
            }
            catch (Exception erw)
            {

            }
        }

        /// <summary>
        /// Entering an amount box whose value parses to zero, such as "0.00", empties it so the
        /// user need not delete the zero. Text that does not parse throws, the exception is
        /// swallowed and the text stays.
        /// </summary>
        private void txtAm1_Enter(object sender, EventArgs e)
        {

            try
            {
                if (sender == txtAm1)
                {
                    if (float.Parse(txtAm1.Text) == 0.00f)
                        txtAm1.Text = "";
                }
                else if (sender == txtAm2)
                {
                    if (float.Parse(txtAm2.Text) == 0.00f)
                        txtAm2.Text = "";
                }
            }
            catch (Exception er)
            {

            }

        }

        /// <summary>
        /// Key filtering for both amount boxes: digits, backspace (char 8) and a single decimal
        /// point are accepted. With "12.5" already typed, another "." is rejected.
        /// </summary>
        private void txtAm1_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                if (sender == txtAm1)
                {
                    //Allow only digits, backspace and the decimal point
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    //Also, take care for the [decimal point]-locked entry
                    else if (txtAm1.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtAm2)
                {
                    //Allow only digits, backspace and the decimal point
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    //Also, take care for the [decimal point]-locked entry
                    else if (txtAm2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
            }
            catch (Exception er)
            {

            }
        }

        /// <summary>
        /// Shared by the department and division lists; the tooltip shows the full selected text,
        /// which may be wider than the box.
        /// </summary>
        private void cmbDepartment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == cmbDepartment)
                toolTip1.SetToolTip(cmbDepartment, cmbDepartment.Text);
            else
                toolTip1.SetToolTip(cmbDivision, cmbDivision.Text);

        }

        /// <summary>
        /// Runs only once formLoaded is set. Each of the five employee lists fills its matching
        /// label with the last name, or blanks it for the placeholder. Lookup errors are swallowed,
        /// leaving the label unchanged.
        /// </summary>
        private void cmbEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (sender == cmbEmpNo)
                    {
                        if (cmbEmpNo.Text.Equals("-Select One-"))
                        {
                            lblEmployee.Text = "";
                        }
                        else
                        {
                            lblEmployee.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo.Text);
                        }
                    }
                    else if (sender == cmbEmpNo2)
                    {
                        if (cmbEmpNo2.Text.Equals("-Select One-"))
                        {
                            lblEmployee2.Text = "";
                        }
                        else
                        {
                            lblEmployee2.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo2.Text);
                        }
                    }
                    else if (sender == cmbEmpNo3)
                    {
                        if (cmbEmpNo3.Text.Equals("-Select One-"))
                        {
                            lblEmployee3.Text = "";
                        }
                        else
                        {
                            lblEmployee3.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo3.Text);
                        }
                    }
                    else if (sender == cmbEmpNo4)
                    {
                        if (cmbEmpNo4.Text.Equals("-Select One-"))
                        {
                            lblEmployee4.Text = "";
                        }
                        else
                        {
                            lblEmployee4.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo4.Text);
                        }
                    }

                    else if (sender == cmbEmpNo5)
                    {
                        if (cmbEmpNo5.Text.Equals("-Select One-"))
                        {
                            lblEmployee5.Text = "";
                        }
                        else
                        {
                            lblEmployee5.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo5.Text);
                        }
                    }
                }
                catch (Exception er)
                {
                }
            }
        }
    }
}
