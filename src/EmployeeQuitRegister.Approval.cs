/*
 * Saves the approval and final passing stages of an employee resignation or termination request,
 * and also manages the shared buttons, field clearing and remark formatting on the same form. Both
 * save handlers first check the date id, the chosen employee and the decision. They then find the
 * request's srcId from the Ref# in txtEntryNo and, inside one transaction on DbModule.con through
 * cmdW, write the stage row. When the add button raised the event, that same transaction also
 * updates the request status and posts a service message. The remove handlers find the same srcId
 * through cmdT and delete only their own stage table's rows for location 1. Every command here
 * reuses one of the form's command objects, so each step clears and refills Parameters before
 * executing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Net.NetworkInformation;
using ExcelLibrary.SpreadSheet;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace Welsaren
{
    public partial class EmployeeQuitRegister : Form
    {
        /// <summary>
        /// Saves the approval stage of the request whose Ref# is in txtEntryNo. The handler serves
        /// btnAddApproval and any other button wired to it. Only a call from btnAddApproval marks
        /// the request Approved or Rejected and posts a service message, so any other sender
        /// rewrites just the stage row.
        /// </summary>
        private void btnApproval_Click(object sender, EventArgs e)
        {
            // A maximum of 200 leaves room for the fixed progress values set further down.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string srcId = "0";
            string empId = "0";
            // The check below treats "0" as a rejected system date and stops before any database
            // work, because this id is stored as @plmydateId and @pLmyDateId.
            String lmydate = CModule.dateTimeId();
            if (lmydate.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // "-Select One-" is the combo's placeholder text, so it means no approver was picked.
            if (cmbEmpNo4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo4.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            // One of the two options must be checked, because @pApproved and the status below are
            // derived from optApproved4 alone.
            if (!optApproved4.Checked && !optRejected4.Checked)
            {
                MessageBox.Show("Select " + optApproved4.Text + "/" + optRejected4.Text + "...", cmbEmpNo4.Text, 
                    MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Single quotes in the Ref# are doubled because the value is pasted into a SQL
                // string literal. For example, O'12 becomes O''12 and stays inside the quotes. The
                // check below reads a result of "0" as no matching request.
                srcId = DbModule.getSingleFieldT("employeeQuitRegister", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                if (srcId.Equals("0"))
                {
                    MessageBox.Show("Type Valid Request Ref#");
                    return;
                }
                // Turns the selected employee number into the id that the stage row stores as
                // @pEmployeeId.
                empId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo4.Text);
            }
            catch (Exception) { }

            // All writes below share this transaction, so the stage row, the status change and the
            // message are saved together or not at all. cmdW has to be given the transaction
            // because a command on a connection with an open local transaction must be enlisted in
            // it.
            SqlTransaction mTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = mTrans;
            try
            {
                cmdW.CommandText = "add_edit_EmployeeQuitApprovalSub";
                cmdW.Parameters.Clear();
                // srcId and empId are strings here. SqlClient converts them to the declared Int
                // and SmallInt types when the command runs.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                // Location 1 is fixed for every command in this file, including the deletes in the
                // remove handlers.
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime4.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = lmydate;
                // An empty remark is stored as "NA" rather than as an empty string.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks4.Text.Equals("") ? "NA" : txtRemarks4.Text);
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = (optApproved4.Checked ? "Y" : "N");
                // "Y" asks the procedure to add a new approval row and "N" to edit the existing
                // one. The choice depends only on which button raised the event.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAddApproval ? "Y" : "N");
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;
                // Only the add path changes the request's status and sends a notification.
                if (sender == btnAddApproval)
                {
                    cmdW.CommandText = "update_employeeQuitRegister_status_on_srcId_locaionId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // The status follows the decision: "Approved" when optApproved4 is checked,
                    // otherwise "Rejected". The earlier validation guarantees that one of the two
                    // options is set.
                    cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = (optApproved4.Checked ? "Approved" : "Rejected");
                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();

                    String formName = "";
                    string messageString = "";

                    // The form's Tag decides the request type. "rsgn" is tested first, so a Tag
                    // containing both words counts as a resignation. A Tag with neither word
                    // leaves messageString and formName empty.
                    if (Tag.ToString().Contains("rsgn"))
                    {
                        // The message combines the employee number from txtEmpNo with the form's
                        // empname and designation fields.
                        messageString = "Employee Resignation, Request  Approved, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation;
                        formName = "rsgn";
                    }
                    else if (Tag.ToString().Contains("trmn"))
                    {
                        messageString = "Employee Termination, Request  Approved, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation + ", Salary Advance";
                        formName = "trmn";
                    }

                    // empId is reused here. It now holds the accId of the logged-in user, which
                    // the message records as its creator, not the approver chosen in cmbEmpNo4.
                    empId = DbModule.getSingleFieldT("users", "accId", "userId=" + DbModule.loginUserId);
                    // Posts a stage-1 service message tied to the request through srcId and
                    // location 1.
                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messageString;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = empId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmydate;
                    // The action text is the same for resignations and terminations; only the
                    // message body and formName differ.
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Termination/Resignation - Request  Approved";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // This is a semicolon-separated target: form caption, form class, request type
                    // and Ref#. With Tag "rsgn" and Ref# R-7 it reads "Manage Employee
                    // Resignations;EmployeeQuitRegister;rsgn;R-7".
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Manage Employee Resignations;EmployeeQuitRegister;" + formName + ";"+ txtEntryNo.Text.Trim(); 
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 80;
                }

                // Commit runs only after the last command, so a failure in any of the up to three
                // calls leaves nothing saved.
                mTrans.Commit();
                MessageBox.Show("OK..");

            }
            catch (Exception error)
            {
                // Undoes whatever part of the stage row, status and message was written before the
                // failure.
                mTrans.Rollback();
                // An exception whose text contains "PK", as a primary key violation's text does,
                // is reported as a duplicate entry for this Ref#. Any other error shows its own
                // message.
                if (error.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry for Ref# " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(error.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Clears the approver label when the combo returns to its placeholder. While
        /// entryNoSearchActive is raised, the handler does nothing, so programmatic changes skip
        /// this step.
        /// </summary>
        private void cmbEmpNo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!entryNoSearchActive)
            {
                try
                {
                    if (cmbEmpNo4.Text.Equals("-Select One-"))
                    {
                        lblEmployee4.Text = "";
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Saves the final passing stage in the same steps as btnApproval_Click, with four
        /// differences. It writes through add_edit_EmployeeQuitPassingSub, sets the status to "GM
        /// Approved" or "Rejected", words the message as "Passed", and enables btnRemoveFromRoll
        /// once the transaction commits.
        /// </summary>
        private void btnAddPassed_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string srcId = "0";
            string empId = "0";
            String lmydate = CModule.dateTimeId();
            if (lmydate.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This is the same placeholder check as in the approval stage, applied to cmbEmpNo5.
            if (cmbEmpNo5.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo5.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            if (!optApproved5.Checked && !optRejected5.Checked)
            {
                MessageBox.Show("Select " + optApproved5.Text + "/" + optRejected5.Text + "...", cmbEmpNo5.Text, 
                    MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Quotes in the Ref# are doubled to keep it inside the literal, and "0" means the
                // Ref# matched no request.
                srcId = DbModule.getSingleFieldT("employeeQuitRegister", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                if (srcId.Equals("0"))
                {
                    MessageBox.Show("Type Valid Request Ref#");
                    return;
                }
                empId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo5.Text);
            }
            catch (Exception) { }

            // One transaction covers the passing row, the status update and the message, so they
            // commit or roll back together.
            SqlTransaction mTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = mTrans;
            try
            {
                cmdW.CommandText = "add_edit_EmployeeQuitPassingSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime5.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmydateId", SqlDbType.VarChar).Value = lmydate;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks5.Text.Equals("") ? "NA" : txtRemarks5.Text);
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = (optApproved5.Checked ? "Y" : "N");
                // "Y" is sent only when btnAddPassed raised the event. Any other sender edits the
                // existing passing row.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAddPassed ? "Y" : "N");
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 180;

                if (sender == btnAddPassed)
                {
                    cmdW.CommandText = "update_employeeQuitRegister_status_on_srcId_locaionId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // "GM Approved" keeps the passing decision apart from the plain "Approved"
                    // written by the approval stage. A rejection writes the same "Rejected" value
                    // in both stages.
                    cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = (optApproved5.Checked ? "GM Approved" : "Rejected");
                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();

                    String formName = "";
                    string messageString = "";


                    if (Tag.ToString().Contains("rsgn"))
                    {
                        messageString = "Employee Resignation, Request  Passed, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation;
                        formName = "rsgn";
                    }
                    else if (Tag.ToString().Contains("trmn"))
                    {
                        messageString = "Employee Termination, Request  Passed, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation + ", Salary Advance";
                        formName = "trmn";
                    }
                    // As in the approval stage, empId now carries the logged-in user's accId,
                    // which becomes the message creator.
                    empId = DbModule.getSingleFieldT("users", "accId", "userId=" + DbModule.loginUserId);
                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messageString;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = empId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmydate;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Termination/Resignation - Request  Passed";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // This is the same semicolon-separated target as the approval message. A
                    // termination with Ref# R-7 gives "Manage Employee
                    // Resignations;EmployeeQuitRegister;trmn;R-7".
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Manage Employee Resignations;EmployeeQuitRegister;" + formName + ";"+ txtEntryNo.Text.Trim(); 
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 120;
                }

                mTrans.Commit();
                MessageBox.Show("OK..");
                // The button is enabled only after a successful commit, so a failed save leaves it
                // in its prior state.
                btnRemoveFromRoll.Enabled = true;

            }
            catch (Exception error)
            {
                // Undoes any of the three writes already made.
                mTrans.Rollback();
                if (error.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry for Ref# " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(error.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Does for the passing stage's approver label what cmbEmpNo4's handler does for the
        /// approval stage.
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
                }
                catch (Exception) { }
            }
        }

        private void txtRemarks_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo cultInfo = new CultureInfo("en-us", false).TextInfo;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Normalises the remark when focus leaves the box. The text is lowercased first because
        /// ToTitleCase leaves all-capital words unchanged: "LEFT FOR STUDIES" would stay as it is,
        /// while lowering first gives "Left For Studies". Using en-us with user overrides off keeps
        /// the casing rules the same on every machine.
        /// </summary>
        private void txtRemarks2_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo cultInfo = null;
                cultInfo = new CultureInfo("en-us", false).TextInfo;
                txtRemarks2.Text = cultInfo.ToTitleCase(cultInfo.ToLower(txtRemarks2.Text));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same lowercase-then-title-case normalisation to txtRemarks3.
        /// </summary>
        private void txtRemarks3_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo cultInfo = null;
                cultInfo = new CultureInfo("en-us", false).TextInfo;
                txtRemarks3.Text = cultInfo.ToTitleCase(cultInfo.ToLower(txtRemarks3.Text));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same normalisation to txtRemarks4, whose text btnApproval_Click stores as
        /// the approval remark.
        /// </summary>
        private void txtRemarks4_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo cultInfo = null;
                cultInfo = new CultureInfo("en-us", false).TextInfo;
                txtRemarks4.Text = cultInfo.ToTitleCase(cultInfo.ToLower(txtRemarks4.Text));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same normalisation to txtRemarks5, whose text btnAddPassed_Click stores as
        /// the passing remark.
        /// </summary>
        private void txtRemarks5_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo cultInfo = null;
                cultInfo = new CultureInfo("en-us", false).TextInfo;
                txtRemarks5.Text = cultInfo.ToTitleCase(cultInfo.ToLower(txtRemarks5.Text));
            }
            catch (Exception) { }
        }

        private void button27_Click(object sender, EventArgs e)
        {
            
        }

        private void button21_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void button15_Click(object sender, EventArgs e)
        {
            
        }

        private void button6_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switches all five stages (request, checking, over checking, approval and passing)
        /// between add mode and edit mode together. When enableAdd is true, only the add buttons
        /// are usable. When it is false, the add buttons are off and edit and remove are on, so
        /// adding and editing are never offered at the same time.
        /// </summary>
        private void toggleButtons(bool enableAdd)
        {
            try
            {
                if (enableAdd)
                {
                    btnAdd.Enabled = true;
                    btnAddChecking.Enabled = true;
                    btnAddOverChecking.Enabled = true;
                    btnAddApproval.Enabled = true;
                    btnAddPassed.Enabled = true;

                    btnEdit.Enabled = false;
                    btnEditChecking.Enabled = false;
                    btnEditOverChecking.Enabled = false;
                    btnEditApproval.Enabled = false;
                    btnEditPassed.Enabled = false;

                    btnRemove.Enabled = false;
                    btnRemoveChecking.Enabled = false;
                    btnRemoveOverChecking.Enabled = false;
                    btnRemoveApproval.Enabled = false;
                    btnRemovePassed.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = false;
                    btnAddChecking.Enabled = false;
                    btnAddOverChecking.Enabled = false;
                    btnAddApproval.Enabled = false;
                    btnAddPassed.Enabled = false;

                    btnEdit.Enabled = true;
                    btnEditChecking.Enabled = true;
                    btnEditOverChecking.Enabled = true;
                    btnEditApproval.Enabled = true;
                    btnEditPassed.Enabled = true;


                    btnRemove.Enabled = true;
                    btnRemoveChecking.Enabled = true;
                    btnRemoveOverChecking.Enabled = true;
                    btnRemoveApproval.Enabled = true;
                    btnRemovePassed.Enabled = true;
                }
            }
            catch (Exception) { }

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Resets the request fields for a new entry. With clearEmp, it also clears the employee
        /// details and reopens employee number entry and search. With resetEntryNo, it draws the
        /// next number from the employeeRequestNo sequence for location 1.
        /// </summary>
        private void clearControls(bool clearEmp, bool resetEntryNo)
        {
            try
            {
                if (clearEmp)
                {
                    lblEmpDetails.Text = "";
                    txtEmpNo.Text = "";
                    picPhoto.Image = null;
                    txtEmpNo.Enabled = true;
                    cmdEmpNoSearch.Enabled = true;
                }
                if (resetEntryNo)
                {
                    txtEntryNo.Text = DbModule.getEntryNo("employeeRequestNo", 1);
                    // oldEntryNo keeps the freshly issued number, and a Tag of "0" marks that no
                    // saved request is loaded.
                    oldEntryNo = txtEntryNo.Text.Trim();
                    txtEntryNo.Tag = "0";
                }
              
                cmbReason.Text = "-Select One-";                
                lblRequestDetails.Text = "";

                // The flag is raised around this programmatic reset so that handlers testing
                // entryNoSearchActive, such as the two approver combo handlers here, skip their
                // work. It is lowered again afterwards so that user changes are handled normally.
                entryNoSearchActive = true;
                cmbLeaveName.Text = "-Select One-";                
                entryNoSearchActive = false;
                
                
                optWefAm.Checked = true;
                optTermination.Checked = true;
                txtLeaveInCredit.Text = "";
                lblBaseFrom.Text = "";
                txtRemarks.Text = "";
                // txtRemarks6 mirrors txtRemarks, so both boxes end up empty.
                txtRemarks6.Text = txtRemarks.Text;
               
                optAvailedAm.Checked = true;
               

                // Every cell is blanked instead of rows being removed, so the grid keeps its row
                // count and layout.
                DataGridViewRow mDataRow = null;
                for (int i = 0; i < g1.RowCount; i++)
                {
                    mDataRow = g1.Rows[i];
                    for (int x = 0; x < g1.ColumnCount; x++)
                    {
                        mDataRow.Cells[x].Value = "";
                    }
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Marking every key press as handled blocks all typed characters, so the box can't be
        /// changed from the keyboard.
        /// </summary>
        private void txtUt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A right-click opens the context menu at the pointer. e.X and e.Y are relative to g1,
        /// which is why g1 is passed as the anchor control.
        /// </summary>
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(g1, new Point(e.X, e.Y));
            }
        }

        private void txtEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                SqlDataReader dr = null;

                int option = -1;
                // Only the Enter key (character 13) runs the query.
                if (e.KeyChar == 13)
                {
                    cmdR.CommandText = "select_wo_estimate_pending_workOrders";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        option++;                       
                    }
                    dr.Close();
                }              
            }
            catch (Exception) { }
        }

        private void lvwWorkOrder_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lvwWorkOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lvwWorkOrder_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the "PRESS ENTER" prompt when the box is clicked so a Ref# can be typed. Any
        /// other text is left unchanged.
        /// </summary>
        private void txtEntryNo_Click(object sender, System.EventArgs e)
        {
            if (txtEntryNo.Text.Equals("PRESS ENTER"))
            {
                txtEntryNo.Text = "";
            }
        }

        /// <summary>
        /// This deletes this stage's records for the entered ref after two Yes answers. Nothing
        /// happens if the entry number is empty. The srcId is the request's, found by its Ref#,
        /// and 0 means no match. The delete runs as a single call without a transaction.
        /// </summary>
        private void btnRemoveChecking_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
            int srcId = 0;
            if (!txtEntryNo.Text.Equals(""))
            {
                if (MessageBox.Show("Delete Checking Details?", txtEntryNo.Text, MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you Sure?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // The lookup is parameterised and uses the trimmed Ref#, so
                            // surrounding spaces don't prevent a match.
                            cmdT.CommandText = "select srcId from employeeQuitRegister where entryNo=@pEntryNo";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            dr = cmdT.ExecuteReader();
                            if (dr.Read())
                            {
                                // srcId is read as text and then parsed. If no row matches, it
                                // stays 0 and the check below stops before the delete.
                                srcId = int.Parse(dr["srcId"].ToString());
                            }
                            // The reader must be closed before the delete runs. A SqlConnection without
                            // MARS allows only one open reader at a time.
                            dr.Close();
                            mainPgbar.Value = 120;
                            if (srcId == 0)
                            {
                                MessageBox.Show("Type Valid Request Ref#", txtEntryNo.Text, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;
                            }
                        }
                        catch (Exception) { }

                        try
                        {
                            // Removes only the checking rows for this request at location 1. The
                            // request itself and the other stages stay in place.
                            cmdT.CommandText = "delete from EmployeeQuitCheckingSub where srcId=@pSrcId and locationId=@plocationId";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdT.Parameters.Add("@plocationId", SqlDbType.Int).Value = 1;
                            cmdT.ExecuteNonQuery();
                            MessageBox.Show("Checking for No" + txtEntryNo.Text + " Deleted Permenantly..");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Error, try again..");
                        }
                    }
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Runs the same double-confirmed delete as btnRemoveChecking_Click, aimed at
        /// EmployeeQuitOverCheckingSub. The delete runs as a single statement with no transaction.
        /// </summary>
        private void btnRemoveOverChecking_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
            int srcId = 0;
            if (!txtEntryNo.Text.Equals(""))
            {
                if (MessageBox.Show("Delete Over Checking Details?", txtEntryNo.Text, 
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you Sure?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // Looks up the request with the trimmed, parameterised Ref#. When
                            // nothing matches, srcId stays at 0 and the handler returns before
                            // deleting.
                            cmdT.CommandText = "select srcId from employeeQuitRegister where entryNo=@pEntryNo";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            dr = cmdT.ExecuteReader();
                            if (dr.Read())
                            {
                                srcId = int.Parse(dr["srcId"].ToString());
                            }
                            // The reader is closed before the delete for the same reason as in
                            // btnRemoveChecking_Click: cmdT's connection has to be free of an open
                            // reader.
                            dr.Close();
                            mainPgbar.Value = 120;
                            if (srcId == 0)
                            {
                                MessageBox.Show("Type Valid Request Ref#", txtEntryNo.Text, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;
                            }
                        }
                        catch (Exception) { }

                        try
                        {
                            // Deletes only over checking rows for this request at location 1.
                            cmdT.CommandText = "delete from EmployeeQuitOverCheckingSub where srcId=@pSrcId and locationId=@plocationId";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdT.Parameters.Add("@plocationId", SqlDbType.Int).Value = 1;
                            cmdT.ExecuteNonQuery();
                            mainPgbar.Value = 120;
                            MessageBox.Show("Over Checking for No" + txtEntryNo.Text + 
                                " Deleted Permenantly..");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Error, try again..");
                        }
                    }
                }
            }
            mainPgbar.Visible = false;
            
        }

        /// <summary>
        /// Runs a double-confirmed delete of the approval rows in EmployeeQuitApprovalSub for the
        /// entered Ref#, as a single statement with no transaction.
        /// </summary>
        private void btnRemoveApproval_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
            int srcId = 0;
            if (!txtEntryNo.Text.Equals(""))
            {
                if (MessageBox.Show("Delete Approval Details?", txtEntryNo.Text, 
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you Sure?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // Finds the request by its trimmed Ref#. When nothing matches, srcId
                            // stays 0 and the error below ends the handler.
                            cmdT.CommandText = "select srcId from employeeQuitRegister where entryNo=@pEntryNo";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            dr = cmdT.ExecuteReader();
                            if (dr.Read())
                            {
                                srcId = int.Parse(dr["srcId"].ToString());
                            }
                            dr.Close();
                            if (srcId == 0)
                            {
                                MessageBox.Show("Type Valid Request Ref#", txtEntryNo.Text, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;
                            }
                        }
                        catch (Exception) { }

                        try
                        {
                            // Removes only the approval rows for this request at location 1. The
                            // request row in employeeQuitRegister is left as it is.
                            cmdT.CommandText = "delete from EmployeeQuitApprovalSub where srcId=@pSrcId and locationId=@plocationId";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdT.Parameters.Add("@plocationId", SqlDbType.Int).Value = 1;
                            cmdT.ExecuteNonQuery();
                            mainPgbar.Value = 100;
                            MessageBox.Show("Approval for No" + txtEntryNo.Text + 
                                " Deleted Permenantly..");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Error, try again..");
                        }
                    }
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Runs a double-confirmed delete of the final approval rows, which btnAddPassed_Click
        /// writes to EmployeeQuitPassingSub, for the entered Ref#.
        /// </summary>
        private void btnRemovePassed_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
            int srcId = 0;
            if (!txtEntryNo.Text.Equals(""))
            {
                if (MessageBox.Show("Delete Final Approval Details?", txtEntryNo.Text, 
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you Sure?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // Uses the same trimmed, parameterised lookup. A srcId left at 0 ends
                            // the handler before the delete.
                            cmdT.CommandText = "select srcId from employeeQuitRegister where entryNo=@pEntryNo";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            dr = cmdT.ExecuteReader();
                            if (dr.Read())
                            {
                                srcId = int.Parse(dr["srcId"].ToString());
                            }
                            dr.Close();
                            if (srcId == 0)
                            {
                                MessageBox.Show("Type Valid Request Ref#", txtEntryNo.Text, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return;
                            }
                        }
                        catch (Exception) { }

                        try
                        {
                            // Removes only the passing rows for this request at location 1. This
                            // runs as its own statement, outside any transaction.
                            cmdT.CommandText = "delete from EmployeeQuitPassingSub where srcId=@pSrcId and locationId=@plocationId";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdT.Parameters.Add("@plocationId", SqlDbType.Int).Value = 1;
                            cmdT.ExecuteNonQuery();
                            mainPgbar.Value = 120;
                            MessageBox.Show("Final Approval for No" + txtEntryNo.Text + 
                                " Deleted Permenantly..");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Error, try again..");
                        }
                    }
                }
            }
            mainPgbar.Visible = false;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
           
        }
    }
}
