/*
 * Records an employee's resignation or termination, reloads a saved record by its reference
 * number, marks it availed, and lists saved records for a date range, all through the shared
 * commands cmdR, cmdW and cmdT. A lookup by reference number fills the form and keeps the record's
 * internal id in txtEntryNo.Tag, which btnAdd_Click later sends for an edit. It then runs the
 * employee lookup, which loads details, a photo and leave balance rows into g1 through
 * fillGridRows. Saving and availing send their writes on cmdW inside one transaction on
 * DbModule.con, which is committed on success and rolled back on any error. Several handlers reuse
 * others and pass their own sender on, and branches test that sender to pick the record id or to
 * decide what to enable.
 */
namespace Welsaren
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Data.SqlClient;

    public partial class EmployeeQuitRegister : Form
    {

        /// <summary>
        /// Saves a new quit record or edits a loaded one, depending on which button raised the
        /// event. It checks the system date id and the required fields, then asks for confirmation
        /// twice, then settles the entry number, then writes everything through one call inside a
        /// transaction. A failure before the transaction shows a message and returns without
        /// touching the database.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // A new record sends id "0". Any other sender sends the id that cmdEntryNoSearch_Click
            // stored in txtEntryNo.Tag when it loaded the record.
            string srcId = (sender == this.btnAdd) ? "0" : this.txtEntryNo.Tag.ToString();
            string dateId = CModule.dateTimeId();
            // A date id of "0" is treated as a bad system clock, and the save stops before any
            // prompt is shown.
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (this.txtEmpNo.Text.Trim().Equals("") || this.cmbReason.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Employee Details/Reason Missing..", "Check *Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                string notice = "1. This Employee's Serivice is being Terminated.\n2. He/She will be removed from Payroll, Attendance Register Etc.\n3. Employee Current Status will be Changed to Resignation/Termination";
                // Both prompts must be answered Yes. With Yes/No buttons, "!= No" on the second
                // prompt means the same as "== Yes".
                if ((MessageBox.Show(notice + "\n\n[Continue with Saving?]", "[Resignation/Termination]", MessageBoxButtons.YesNo) == DialogResult.Yes) && (MessageBox.Show(notice + "\n\n[Are You Absolutely Sure to Continue with Saving?]", "[Resignation/Termination]", MessageBoxButtons.YesNo) != DialogResult.No))
                {
                    try
                    {
                        // With Auto ticked, a new record takes its entry number from the
                        // "employeeRequestNo" counter. An empty result stops the save so that no
                        // record is written without a reference.
                        if ((sender == this.btnAdd) && this.chkAuto.Checked)
                        {
                            this.txtEntryNo.Text = DbModule.getEntryNo("employeeRequestNo", 1);
                            if (this.txtEntryNo.Text.Trim().Equals(""))
                            {
                                MessageBox.Show("Request Reference No not generated.. [Solution: Type a Reference No, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        // An edit needs the internal id from a previous lookup. Without it, the
                        // procedure would receive "0" and treat the edit as a new record.
                        if ((sender == this.btnEdit) && srcId.Equals("0"))
                        {
                            MessageBox.Show("Internal Reference Id not generated.. [Solution: Call for Administrator Help]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    
                    // Everything up to Commit runs in this transaction, so an error in the
                    // procedure leaves no partial quit record.
                    SqlTransaction transaction = DbModule.con.BeginTransaction();
                    cmdW.Transaction = transaction;
                    try
                    {
                        cmdW.CommandText = "add_edit_employeeQuitRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                        // ToLongDateString carries no time of day, so both stored dates fall at
                        // midnight of the picked day.
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = this.txtEmpNo.Text.Trim();
                        cmdW.Parameters.Add("@pReason", SqlDbType.Char).Value = this.cmbReason.Text;
                        cmdW.Parameters.Add("@pRte", SqlDbType.Char).Value = this.optTermination.Checked ? "T" : "R";
                        cmdW.Parameters.Add("@pWefDate", SqlDbType.SmallDateTime).Value = this.dtpWefDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pWefAm", SqlDbType.VarChar).Value = this.optWefAm.Checked ? "Y" : "N";
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                        // Empty remarks are stored as "NA". cmdEntryNoSearch_Click turns "NA" back
                        // into an empty box when it loads the record.
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = this.txtRemarks.Text.Equals("") ? "NA" : this.txtRemarks.Text;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                        cmdW.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = ((sender == this.btnAdd) && this.chkAuto.Checked) ? "employeeRequestNo" : "N";
                        // The Add button's Tag is sent as a one-character flag. Whatever was
                        // placed in that Tag before this point decides the value.
                        cmdW.Parameters.Add("@pEmpQuitRequestOnAproval", SqlDbType.Char).Value = this.btnAdd.Tag.ToString();
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = this.optTermination.Checked ? "Terminated": "Resigned";
                        cmdW.Parameters.Add("@pReqStatus", SqlDbType.VarChar).Value = "Availed";
                        cmdW.ExecuteNonQuery();
                        this.mainPgbar.Value = 120;
                        notice = "Once Terminated/Removed, again He/She could be Re-accommadated via Emplyees->JOINING DUTY Tab.\n1. Type Emp No and Click Search\n2. Select Re-joined under Status \n3. Type Status Date & Salary w.e.f Date correctly and accurately  \n4. Type Reasons etc under Remarks";

                        // The commit comes before the success message, so closing the message box
                        // cannot affect what was saved.
                        transaction.Commit();
                        MessageBox.Show("OK, " + ((sender == this.btnAdd) ? "Finished" : "Edited") + ".. [Read the Help Given below]\n\n" + notice, "[Resignation/Termination]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Disabling Add after a save stops the same form contents from being saved
                        // a second time.
                        this.btnAdd.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        // The error text is searched for "UQ" to detect a duplicate entry number
                        // and for the named same-day rule to detect a second request. Any other
                        // error shows its own message.
                        transaction.Rollback();
                        if (ex.ToString().Contains("UQ"))
                        {
                            MessageBox.Show("Duplicate Request Ref No " + this.txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else if (ex.ToString().Contains("employee_same_day_duplicate_entry"))
                        {
                            MessageBox.Show("Duplicate Entry [Another Request is Pending on this Date]  " + this.txtEmpNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                    this.mainPgbar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Loads g1 from a command that takes no parameters and numbers its rows from 1 in the sl
        /// column. Any error gives only a generic message.
        /// </summary>
        private void btnSearch_Click_1(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter();
                DataSet dataSet = new DataSet();
                this.cmdR.CommandText = "select_PaymenyrequestMaster";
                this.cmdR.Parameters.Clear();
                adapter.SelectCommand = this.cmdR;
                adapter.Fill(dataSet);
                this.g1.DataSource = dataSet.Tables[0];
                for (int i = 0; i < this.g1.RowCount; i++)
                {
                    this.g1.Rows[i].Cells[this.sl].Value = (i + 1).ToString();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error, try again..");
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Looks up the employee in txtEmpNo and shows their details and photo. When a leave type
        /// is picked, it also fills g1 with a closing balance row and one row per availed leave,
        /// then adds accrued credit up to the WEF date and shows the total. Nothing happens while
        /// entryNoSearchActive is set or when the employee number is empty.
        /// </summary>
        private void cmdSearchEmpNo_Click(object sender, EventArgs e)
        {
            float leaveInCredit = 0f;
            DataGridViewRow row = null;
            int r = -1;
            SqlDataReader reader = null;
            string pEmployeeId = "0";
            string baseFrom = lblBaseFrom.Tag.ToString();
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            int statusId = 0;
            if (!this.entryNoSearchActive && !(this.txtEmpNo.Text.Equals("")))
            {
                try
                {
                    // Cells are blanked but rows are kept, because fillGridRows writes into
                    // existing rows by index.
                    for (r = 0; r < this.g1.RowCount; r++)
                    {
                        row = this.g1.Rows[r];
                        for (int j = 0; j < this.g1.ColumnCount; j++)
                        {
                            row.Cells[j].Value = "";
                        }
                    }
                    this.cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = this.txtEmpNo.Text.Trim();
                    reader = this.cmdR.ExecuteReader();
                    this.lblEmpDetails.Text = "";
                    // r counts the grid rows written so far. Each row below increments it first,
                    // so the first row written is row 0 with serial "1".
                    r = -1;
                    if (reader.Read())
                    {
                        this.empname = reader["employee"].ToString();
                        this.designation = reader["designation"].ToString();
                        pEmployeeId = reader["employeeId"].ToString();
                        statusId = int.Parse(reader["statusId"].ToString());
                        this.lblEmpDetails.Text = reader["employee"].ToString() + ", Doj:" + reader["joiningDate"].ToString() + ", Dsgn:" + reader["designation"].ToString() + " [Status:" + reader["statuse"].ToString() + "  Dated:" + reader["statusDate"].ToString() + "]";
                        // The status label and the Add button are changed only for a direct
                        // search. Calls passed on from the entry-number lookup or from leaving the
                        // box do not change them.
                        if (sender == this.cmdEmpNoSearch)
                        {
                            this.lblEmpStatus.Text = " [Status:" + reader["statuse"].ToString() + " Dated:" + reader["statusDate"].ToString() + "]";
                        }
                        // Accrual starts at the joining date. For any picked leave type other than
                        // annual leave, it starts at the beginning of the financial year instead
                        // when the employee joined before it.
                        this.baseDate4NextCalc = DateTime.Parse(reader["joiningDate"].ToString());
                        if ((!this.cmbLeaveName.Text.Equals("ANNUAL LEAVE") && !this.cmbLeaveName.Text.Equals("-Select One-")) && (this.baseDate4NextCalc.CompareTo(CModule.beginFinYear) < 0))
                        {
                            this.baseDate4NextCalc = CModule.beginFinYear;
                        }
                    }
                    reader.Close();
                    if (sender == this.cmdEmpNoSearch)
                    {
                        this.btnAdd.Enabled = true;
                        // Add stays enabled only when the status key lies between the keys of "On
                        // Probation" and "On Annual Leave", both included. A status outside that
                        // range cannot be quit.
                        if ((statusId < this.empStatus.getKeyat(this.empStatus, "On Probation")) || (statusId > this.empStatus.getKeyat(this.empStatus, "On Annual Leave")))
                        {
                            this.btnAdd.Enabled = false;
                        }
                    }
                    this.picPhoto.Image = null;
                    if (!pEmployeeId.Equals("0"))
                    {
                        this.cmdR.CommandText = "get_employeePhotoSub_on_employeeId";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = pEmployeeId;
                        reader = this.cmdR.ExecuteReader();
                        if (reader.Read())
                        {
                            // The stream is not disposed here, because an image made by
                            // Image.FromStream needs its stream to stay open for as long as the
                            // image is used.
                            MemoryStream stream = new MemoryStream((byte[])reader["photofile"]);
                            this.picPhoto.Image = Image.FromStream(stream);
                            this.picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                            this.picPhoto.Refresh();
                        }
                        reader.Close();
                    }
                    // The leave rows need both a picked leave type and an employee that was found.
                    if ((!this.cmbLeaveName.Text.Equals("-Select One-") && !pEmployeeId.Equals("0")))
                    {
                        int pMonths = 0;
                        float pLeaveDays = 0f;
                        DataRow availedRow = null;
                        DateTime availedDate = DateTime.Now;
                        DateTime rejoinDate = DateTime.Now;
                        float availedDays = 0f;
                        string pAvailedAm = "";
                        string pRejoinAm = "";
                        // The stored closing balance is used only when its date falls in the
                        // current system year. Otherwise accrual starts from the base date set
                        // above.
                        if (DateTime.Parse(baseFrom).Year.ToString().Equals(CModule.systemDate.Year.ToString()))
                        {
                            this.cmdR.CommandText = "get_outStanding_leave_on_employeeid_leaveName";
                            this.cmdR.Parameters.Clear();
                            this.cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = pEmployeeId;
                            this.cmdR.Parameters.Add("@pLeaveName", SqlDbType.Char).Value = this.cmbLeaveName.Text;
                            reader = this.cmdR.ExecuteReader();
                            if (reader.Read())
                            {
                                r++;
                                // fillGridRows returns the balance of that one row, so
                                // leaveInCredit ends up as the last row's balance rather than a
                                // running sum. The accrual below adds to that value.
                                leaveInCredit = this.fillGridRows("0", (r + 1).ToString(), "Closing Balance on " + baseFrom, float.Parse(reader["inCredit"].ToString()), float.Parse(reader["availed"].ToString()), r);
                                // A nonzero carried credit moves the accrual start to the day
                                // after the balance date, so that period is not credited twice.
                                if (!reader["inCredit"].ToString().Equals("0"))
                                {
                                    this.baseDate4NextCalc = DateTime.Parse(baseFrom).AddDays(1.0);
                                }
                            }
                            reader.Close();
                        }
                        this.cmdR.CommandText = "get_leaveRules_on_leaveName";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pLeaveName", SqlDbType.Char).Value = this.cmbLeaveName.Text;
                        reader = this.cmdR.ExecuteReader();
                        if (reader.Read())
                        {
                            pMonths = int.Parse(reader["requiredMonth"].ToString());
                            pLeaveDays = float.Parse(reader["leaveDays"].ToString());
                            reader["accrued"].ToString();
                            int.Parse(reader["minMonth"].ToString());
                        }
                        reader.Close();
                        this.cmdR.CommandText = "get_availed_leave_details_on_employeeId_leaveName";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = pEmployeeId;
                        this.cmdR.Parameters.Add("@pLeaveName", SqlDbType.Char).Value = this.cmbLeaveName.Text;
                        this.cmdR.Parameters.Add("@pStatus", SqlDbType.Char).Value = "Availed";
                        adapter.SelectCommand = this.cmdR;
                        adapter.Fill(dataSet);
                        adapter.Dispose();
                        // Rows arrive in the order the command returns them. Each row replaces
                        // baseDate4NextCalc, so the last row sets where accrual starts, and
                        // leaveInCredit becomes that row's own balance.
                        for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                        {
                            availedRow = dataSet.Tables[0].Rows[i];
                            availedDate = DateTime.Parse(availedRow["availedDate"].ToString());
                            rejoinDate = DateTime.Parse(availedRow["rejoinDate"].ToString());
                            pAvailedAm = availedRow["availedAm"].ToString();
                            pRejoinAm = availedRow["rejoinAm"].ToString();
                            this.baseDate4NextCalc = DateTime.Parse(availedRow["baseDate4NextCalc"].ToString());
                            // Whole days between leaving and rejoining are adjusted for half days.
                            // For example, leaving on the 3rd AM and rejoining on the 5th PM gives
                            // 2 + 0.5 = 2.5, while leaving on the 3rd PM and rejoining on the 5th
                            // AM gives 2 - 0.5 = 1.5. Equal AM flags keep the whole days.
                            TimeSpan span = rejoinDate.Subtract(availedDate);
                            availedDays = span.Days;
                            if (!pAvailedAm.Equals(pRejoinAm))
                            {
                                if (pAvailedAm.Equals("Y") && pRejoinAm.Equals("N"))
                                {
                                    availedDays += 0.5f;
                                }
                                else if (pAvailedAm.Equals("N") && pRejoinAm.Equals("Y"))
                                {
                                    availedDays -= 0.5f;
                                }
                            }
                            // The row label shows the reference number, both dates, and AM or PM
                            // for each, where "Y" means AM.
                            string pPr = "[Ref# " + availedRow["entryNo"].ToString() + "] " + availedRow["availedDate"].ToString() + " [" + (pAvailedAm.Equals("Y") ? "AM" : "PM") + "]  -  " + availedRow["rejoinDate"].ToString() + " [" + (pRejoinAm.Equals("Y") ? "AM" : "PM") + "]";
                            r++;
                            leaveInCredit = this.fillGridRows("0", (r + 1).ToString(), pPr, float.Parse( availedRow["leaveInCredit"].ToString()), availedDays, r);
                        }
                        // Only the label text changes here. lblBaseFrom.Tag, which gave baseFrom
                        // above, stays as it was.
                        this.lblBaseFrom.Text = "[Wef " + this.baseDate4NextCalc.ToShortDateString() + "]";
                        DateTime creditDate = DateTime.Now;
                        // Accrual adds pLeaveDays for each full pMonths period that ends on or
                        // before the WEF date. For example, base 1 Jan, pMonths 3, leaveDays 7.5
                        // and WEF 15 Aug add 15 (1 Apr and 1 Jul), leaving creditDate at 1 Oct. A
                        // pMonths of zero or less skips accrual, so no credit is added beyond the
                        // rows already shown.
                        if (pMonths > 0)
                        {
                            creditDate = this.baseDate4NextCalc.AddMonths(pMonths);
                            while (creditDate <= this.dtpWefDate.Value)
                            {
                                leaveInCredit += pLeaveDays;
                                creditDate = creditDate.AddMonths(pMonths);
                            }
                            // After the loop, the base date steps back one period to the last
                            // credit date reached, which is at or before the WEF date. A start
                            // whose first period already ends after the WEF date leaves it
                            // unchanged.
                            this.baseDate4NextCalc = creditDate.AddMonths(-1 * pMonths);
                        }
                        this.txtLeaveInCredit.Text = leaveInCredit.ToString();
                    }
                    // An id still at "0" means the employee read returned no row.
                    if (pEmployeeId.Equals("0"))
                    {
                        MessageBox.Show("Type a Valid Emp Ref No & Try again..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception)
                {
                    // Errors are not shown. Any reader still open is closed, because cmdR cannot
                    // run another command while a reader on its connection stays open.
                    if ((reader != null) && !reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one leave row into g1 and returns its balance, which is the opening amount minus
        /// the availed amount. For example, 10 opening and 2.5 availed store and return 7.5.
        /// </summary>
        private float fillGridRows(string pSr, string pSl, string pPr, float pOb, float pAv, int r)
        {
            try
            {
                DataGridViewRow row = this.g1.Rows[r];
                row.Cells[this.sr].Value = pSr;
                row.Cells[this.sl].Value = pSl;
                row.Cells[this.pr].Value = pPr;
                row.Cells[this.ob].Value = pOb;
                row.Cells[this.av].Value = pAv;
                row.Cells[this.ba].Value = pOb - pAv;
            }
            catch (Exception)
            {
            }
            // The balance is returned even when the row index is out of range and nothing was
            // written, so the caller's total stays correct either way.
            return (pOb - pAv);
        }

        /// <summary>
        /// Loads a saved quit record by its entry number into the form and shows its request and
        /// employee status history. It then locks the controls that would change the employee or
        /// the record, and runs the employee lookup with this same sender.
        /// </summary>
        private void cmdEntryNoSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader reader = null;
            string srcId = "0";
            string statusText = "";
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            try
            {
                clearControls(true, false);
                btnRemoveFromRoll.Enabled = false;
                this.cmdR.CommandText = "get_employeeQuitRegister_on_entryNo";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                reader = this.cmdR.ExecuteReader();
                if (reader.Read())
                {
                    srcId = reader["srcId"].ToString();
                    // This Tag holds the internal id that btnAdd_Click sends when the record is
                    // edited.
                    this.txtEntryNo.Tag = srcId;
                    this.dtpDate.Text = reader["fdate"].ToString();
                    this.txtEmpNo.Text =  reader["employeeNo"].ToString();
                    this.lblEmpDetails.Text = reader["employee"].ToString();
                    this.cmbReason.Text = reader["reason"].ToString();
                    this.dtpWefDate.Text = reader["wefdate"].ToString();
                    if (reader["wefAm"].ToString().Equals("Y"))
                    {
                        this.optWefAm.Checked = true;
                    }
                    else
                    {
                        this.optWefPm.Checked = true;
                    }
                    this.txtRemarks.Text  = reader["remarks"].ToString().Equals("NA") ?  "" : reader["remarks"].ToString();
                    this.txtRemarks6.Text = this.txtRemarks.Text;
                    // A form whose Tag contains "rsgn" leaves the termination option as it is.
                    if (!(this.Tag.ToString().Contains("rsgn")))
                    {
                        this.optTermination.Checked = reader["rte"].ToString().Equals("T");
                    }
                    reader["rte"].ToString();
                    // "GM Approved" is the only status here that enables removal from the roll. An
                    // availed record shows its availed date.
                    if (reader["fstatus"].ToString().Equals("Availed"))
                    {
                        statusText = "Availed, Wef:" + reader["availedDate"].ToString() + " " + (this.optAvailedAm.Checked ? "AM" : "PM");
                    }
                    else
                    {
                        statusText = "Status:" + reader["fstatus"].ToString() + " on " + reader["statusDate"].ToString();
                        if (reader["fstatus"].ToString().Equals("GM Approved"))
                        {
                            this.btnRemoveFromRoll.Enabled = true;
                        }
                    }
                    this.lblRequestDetails.Text = statusText;
                    statusText = "[Employee Status] Before this Quit:" + reader["preEmpStatus"].ToString() + " Dated:" + reader["preDate"].ToString() + "  After this Quit:" + reader["postEmpStatus"].ToString() + " Dated:" + reader["postDate"].ToString() + "  Current Status:" + reader["currEmpStatus"].ToString() + " Dated:" + reader["currDate"].ToString() + "  [CAUTION! Status after Quit && Current Status must be Same and in the same Date for Edit/Remove this Quit]";
                    this.lblEmpStatus.Text = statusText;
                    this.btnAdd.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.btnRemove.Enabled = false;
                    this.txtEmpNo.Enabled = false;
                    this.cmdEmpNoSearch.Enabled = false;
                    // Edit is enabled only when the status after the quit and the current status
                    // match in both name and date, compared as text. So a status changed later
                    // blocks editing, as the caution text says.
                    if (reader["postEmpStatus"].ToString().Equals(reader["currEmpStatus"].ToString()) && reader["postDate"].ToString().Equals(reader["currDate"].ToString()))
                    {
                        this.btnEdit.Enabled = true;
                    }
                    // Remove is enabled for every record that is found, whatever its status.
                    this.btnRemove.Enabled = true;
                }
                reader.Close();
                // A found record then loads the employee's details. The sender here is not
                // cmdEmpNoSearch, so that lookup leaves Add disabled and keeps the status label
                // set above.
                if (!srcId.Equals("0"))
                {
                    cmdSearchEmpNo_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("Type a Valid Request Ref No & Try again..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception)
            {
                if ((reader != null) && !reader.IsClosed)
                {
                    reader.Close();
                }
            }
        }


        /// <summary>
        /// Each of these edit handlers passes its event on unchanged, so the matching add handler
        /// receives the edit button as sender.
        /// </summary>
        private void btnEditChecking_Click(object sender, EventArgs e)
        {
            this.btnAddChecking_Click(sender, e);
        }

        private void btnEditOverChecking_Click(object sender, EventArgs e)
        {
            this.btnAddOverChecking_Click(sender, e);
        }

        private void btnEditApproval_Click(object sender, EventArgs e)
        {
            this.btnApproval_Click(sender, e);
        }

        private void btnEditPassed_Click(object sender, EventArgs e)
        {
            this.btnAddPassed_Click(sender, e);
        }

        /// <summary>
        /// Marks the quit record with this entry number as availed, and in the same transaction
        /// changes the employee's status, both dated on the availed date. The availed date may not
        /// fall before the WEF date.
        /// </summary>
        private void btnInLeave_Click(object sender, EventArgs e)
        {
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            string srcId = "0";
            string pEmployeeId = "0";
            string newStatus = "Resigned";
            // A resignation form always sets "Resigned". Other forms set "Terminated" or "Expired"
            // from the option button.
            if (!(this.Tag.ToString().Contains("rsgn")))
            {
                newStatus = this.optTermination.Checked ? "Terminated" : "Expired";
            }
            // Whole-day gap between the WEF date and the availed date. For example, WEF on the
            // 10th and availed on the 9th gives 1, which is blocked. The same day gives 0, and is
            // blocked only when WEF is PM and availed is AM. Both sides are cut to midnight, so
            // any time of day on either value is ignored.
            TimeSpan span = this.dtpWefDate.Value.Date - this.dtpAvailedDate.Value.Date;
            int dayGap = span.Days;
            if ((dayGap > 0) || (((dayGap == 0) && this.optWefPm.Checked) && this.optAvailedAm.Checked))
            {
                MessageBox.Show("Leave cannot be Availed before Sanctioned Wef Date..");
            }
            else
            {
                try
                {
                    // Single quotes are doubled so that the entry number stays inside the quoted
                    // literal of the condition text.
                    string safeEntryNo = this.txtEntryNo.Text.Replace("'", "''");
                    srcId = DbModule.getSingleFieldT("employeeQuitRegister", "srcId", "entryNo='" + safeEntryNo + "'");
                    // "0" means no quit record has this entry number, and nothing is written.
                    if (srcId.Equals("0"))
                    {
                        MessageBox.Show("Type Valid Request Ref#");
                        return;
                    }
                    pEmployeeId = DbModule.getSingleFieldT("employeeQuitRegister", "employeeId", "entryNo='" + safeEntryNo + "'");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    return;
                }
                // The employee update and the register update commit together or roll back
                // together.
                SqlTransaction transaction = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = transaction;
                try
                {
                    this.cmdW.CommandText = "update_employees_status_details";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = pEmployeeId;
                    this.cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    this.cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTime();
                    this.cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = newStatus;
                    // The availed date, not the WEF date, becomes the date of the employee's new
                    // status.
                    this.cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = this.dtpAvailedDate.Value.ToLongDateString();
                    this.cmdW.ExecuteNonQuery();
                    this.cmdW.CommandText = "update_employeeQuitRegister_status_on_srcId_locaionId";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    this.cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = "Availed";
                    this.cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = this.dtpAvailedDate.Value.ToLongDateString();
                    this.cmdW.ExecuteNonQuery();
                    this.mainPgbar.Value = 100;
                    transaction.Commit();
                    MessageBox.Show("OK..");
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    // Error text containing "PK" is reported as a duplicate for this reference.
                    // Any other error shows its own message.
                    if (ex.ToString().Contains("PK"))
                    {
                        MessageBox.Show("Duplicate Entry for Ref# " + this.txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                this.mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Repeats the employee lookup when the number has changed since the last leave. The first
        /// leave after an empty value only records the number. The value is stored trimmed but
        /// compared as typed, so added trailing spaces also count as a change.
        /// </summary>
        private void txtEmpNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!this.oldEmpNo.Equals(this.txtEmpNo.Text) && !this.oldEmpNo.Equals(""))
                {
                    // The sender is the text box, so this lookup neither changes Add nor rewrites
                    // the status label.
                    this.cmdSearchEmpNo_Click(sender, e);
                }
                this.oldEmpNo = this.txtEmpNo.Text.Trim();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repeats the entry-number lookup when the number has changed since the last leave, using
        /// the same rules as txtEmpNo_Leave.
        /// </summary>
        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!this.oldEntryNo.Equals(this.txtEntryNo.Text) && !this.oldEntryNo.Equals(""))
                {
                    this.cmdEntryNoSearch_Click(sender, e);
                }
                this.oldEntryNo = this.txtEntryNo.Text.Trim();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the quit records whose request date lies between the two pickers, joined with
        /// employee, reason and status names. It then sizes the columns as percentages of the tab
        /// width and numbers the rows. Any error leaves the grid as it was and shows nothing.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            string sql = "";
            // The dates are sent as year-month-day text without zero padding, so a single-digit
            // month or day appears as one digit.
            string fromDate = "" + this.dtpFrom7.Value.Year + "-" + this.dtpFrom7.Value.Month + "-" + this.dtpFrom7.Value.Day;
            string toDate = "" + this.dtpTo7.Value.Year + "-" + this.dtpTo7.Value.Month + "-" + this.dtpTo7.Value.Day;
            try
            {
                // The selected S# column starts at 0 for every row and is renumbered by the loop
                // below. BETWEEN includes both end dates.
                sql = "select 0 'S#', qr.srcId,qr.entryno + ' ' +convert(varchar,fdate,103) 'Ref# & Date',employeeNo + ',' +  employee+ case when lastName='NA' then '' Else ''+ lastName End 'Employee', Reason,convert(varchar,wefdate,103) + ' ' + case when wefAm='Y' then 'AM' else 'PM' end 'Wef Date', case when rte='R' then 'Resignation' else 'Termination' end 'Quit Via',st.fstatus 'Request Status', convert(varchar,availeddate,103) + ' ' + case when availedAm='Y' then 'AM' else 'PM' end 'Status Date',qr.Remarks from employeeQuitRegister qr join employees e on qr.employeeId=e.employeeId join quitReasons r on qr.reasonId=r.reasonId join leaveStatus st on qr.statusId=st.statusid WHERE qr.fdate BETWEEN @pFrom7 and @pTo7";
                this.cmdT.CommandText = sql + " ORDER BY qr.fdate,qr.srcId";
                this.cmdT.Parameters.Clear();
                this.cmdT.Parameters.Add("@pFrom7", SqlDbType.VarChar).Value = fromDate;
                this.cmdT.Parameters.Add("@pTo7", SqlDbType.VarChar).Value = toDate;
                adapter.SelectCommand = this.cmdT;
                adapter.Fill(dataSet);
                this.g7.DataSource = dataSet.Tables[0];
                float tabWidth = this.tabMain7.Width;
                this.mainPgbar.Value = 125;
                // Each width is a share of the tab width. For example, a tab 1000 pixels wide
                // gives 50 for the serial column and 200 for the employee column.
                this.g7.Columns[this.sl7].Width = (int)Convert.ToInt16((float)((tabWidth * 5f) / 100f));
                this.g7.Columns[this.srh7].Visible = false;
                this.g7.Columns[this.en7].Width = (int)Convert.ToInt16((float)((tabWidth * 15f) / 100f));
                this.g7.Columns[this.ee7].Width = (int)Convert.ToInt16((float)((tabWidth * 20f) / 100f));
                this.g7.Columns[this.rn7].Width = (int)Convert.ToInt16((float)((tabWidth * 15f) / 100f));
                this.g7.Columns[this.wf7].Width = (int)Convert.ToInt16((float)((tabWidth * 10f) / 100f));
                this.g7.Columns[this.rt7].Width = (int)Convert.ToInt16((float)((tabWidth * 8f) / 100f));
                this.g7.Columns[this.st7].Width = (int)Convert.ToInt16((float)((tabWidth * 10f) / 100f));
                this.g7.Columns[this.sd7].Width = (int)Convert.ToInt16((float)((tabWidth * 10f) / 100f));
                this.g7.Columns[this.rk7].Width = (int)Convert.ToInt16((float)((tabWidth * 20f) / 100f));
                this.g7.Columns[this.sl7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The loop stops one short of RowCount, so the grid's last row is not numbered.
                for (int i = 0; i < (this.g7.RowCount - 1); i++)
                {
                    this.g7.Rows[i].Cells[this.sl7].Value = (i + 1).ToString();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
