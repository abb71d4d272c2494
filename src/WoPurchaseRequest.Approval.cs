/*
 * Records the checking, over-checking, finance approval and passing stages of a local purchase
 * request, and fills employee name labels and title-cases remark boxes on this form. Each stage
 * handler follows the same order: it validates the date id, the chosen employee and the
 * approve/reject choice, then resolves the request's srcId and the employee's id. It then runs up
 * to three stored procedures on the shared command cmdW inside one transaction on DbModule.con.
 * Those steps are the stage record, a status update when approved, and a service message when the
 * add button was the sender. The work order or general purpose mode is read from this.Tag, and it
 * picks both the entry number source and the message wording.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

namespace Welsaren
{
    public partial class WoPurchaseRequest : Form
    {
        /// <summary>
        /// Saves the first stage, "checking", for the request shown on the form. A rejection still
        /// writes the stage row but leaves the request status alone, and the service message (stage
        /// 1) is only created when the sender is btnAddChecking.
        /// </summary>
        private void btnAddChecking_Click(object sender, EventArgs e)
        {
            // The bar runs on a scale of 200: it starts at ich, is set to 100 after the stage
            // procedure, and is hidden after commit.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            string srcId = "0";
            string employeeId = "0";
            string messageX = "";
            // CModule.dateTimeId returns "0" when it cannot build an id from the system date, so
            // nothing is saved in that case.
            string dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // "-Select One-" is the placeholder entry of the employee combo box, so matching it
            // means no employee was chosen.
            if (cmbEmpNo2.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Checked by [Emp No] is Compulsory..", cmbEmpNo2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // One of the two radio buttons must be set, because the saved flag and the status
            // update depend on which one it is.
            if (!optApproved2.Checked && !optRejected2.Checked)
            {
                MessageBox.Show("Select " + optApproved2.Text + "/" + optRejected2.Text + "...", cmbEmpNo2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // In work order mode (Tag contains "worder") the request number comes from the
                // cmbRequestNo combo box; otherwise it comes from the txtReqRefNo text box.
                string entryNo1 = this.Tag.ToString().Contains("worder") ? cmbRequestNo.Text : txtReqRefNo.Text;
                // Single quotes in the entry number are doubled so the value stays inside the
                // quoted literal of the where clause. For example, AB'1 becomes entryNo='AB''1'.
                srcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + entryNo1.Replace("'", "''") + "'");
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo2.Text);
            }
            catch (Exception) { }

            // srcId starts as "0", and the empty catch above keeps that value if the lookup
            // throws. Any failure to find the request therefore ends here with the invalid work
            // order message.
            if (srcId.Equals("0"))
            {
                MessageBox.Show("Invalid Work Order No..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // start transaction..
            SqlTransaction tn1 = DbModule.con.BeginTransaction();
            // Every later command runs through cmdW, so enlisting it in tn1 makes the stage row,
            // status update and message commit or roll back together.
            cmdW.Transaction = tn1;

            try
            {
                // All parameter values are passed as strings and converted by SqlClient to the
                // declared SqlDbType, such as srcId to Int and employeeId to SmallInt. The
                // location id is fixed at 1 in every call in this file.
                cmdW.CommandText = "add_edit_wo_PurchaseRequest_checkingsub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                // Only the date part of the picker is sent, as a long date string; the time of day
                // travels separately in @pFtime from txtTime2.
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime2.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                // An empty remarks box is stored as "NA" rather than an empty string.
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks2.Text.Equals("")?"NA":txtRemarks2.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved2.Checked ? "Y" : "N";
                // The add button sends "Y". Any other sender sends "N" and also skips the service
                // message further down.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == this.btnAddChecking ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;

                // The request status moves to "Checked" only on approval; a rejection leaves the
                // current status as it was.
                if (optApproved2.Checked)
                {
                    cmdW.CommandText = "update_purchaseRequest_status_on_srcId_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Checked";
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();
                }
                // The service message text and form name depend on the form mode, so the same
                // stage reads differently for work order and general purpose requests.
                if (sender == this.btnAddChecking)
                {
                    // messages
                    messageX = "Local Purchases - Request Checked, ";
                    string formName = "";

                    if (this.Tag.ToString().Contains("worder"))
                    {
                        messageX = messageX + "Work Order#:" + txtEntryNo.Text + ", Supplier:" + cmbSupplier.Text;
                        // formName packs three semicolon separated parts: caption, form class name
                        // and the mode tag that is also used in this.Tag.
                        formName = "Purchase Request on Work Order;WoPurchaseRequest;worder";
                    }
                    else
                    {
                        messageX = messageX + "Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;gen";
                    }           

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messageX;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Local Purchases - Request Checked";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // The reference number is always appended from txtReqRefNo, even in work order
                    // mode where srcId was looked up from cmbRequestNo.
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = formName + ";" + txtReqRefNo.Text;
                    cmdW.ExecuteNonQuery();
                }               
                // Commit happens only after every command in the try block succeeded.
                tn1.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
            }
            catch (Exception d)
            {
                // After rollback, any exception whose text contains "PK" is reported as a
                // duplicate entry. Every other error shows its message.
                tn1.Rollback();
                if (d.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Purchase Request for W/o " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(d.Message.ToString());
            }
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the last name of the employee chosen for checking. The lookup is skipped while
        /// searchActive is set, and errors leave the label unchanged.
        /// </summary>
        private void cmbEmpNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    // The placeholder clears the label instead of running a lookup.
                    if (cmbEmpNo2.Text.Equals("-Select One-"))
                       lblEmployee2.Text = "";
                    else
                       lblEmployee2.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo2.Text);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Saves the second stage, "over checking". It follows the same steps as
        /// btnAddChecking_Click but uses the cmbEmpNo3/dtpDate3/txtTime3/txtRemarks3 controls and
        /// the overchecking procedure.
        /// </summary>
        private void btnAddOverChecking_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            string srcId = "0";
            string employeeId = "0";
            string messageX = "";
            string dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbEmpNo3.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Over Checked by [Emp No] is Compulsory..", cmbEmpNo3.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!optApproved3.Checked && !optRejected3.Checked)
            {
                MessageBox.Show("Select " + optApproved3.Text + "/" + optRejected3.Text + "...", cmbEmpNo3.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The entry number source is chosen inline from the form mode, with single quotes
                // doubled just as in the checking stage.
                srcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + (this.Tag.ToString().Contains("worder")? cmbRequestNo.Text:txtReqRefNo.Text).Replace("'", "''") + "'");
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo3.Text);
            }
            catch (Exception) { }

            if (srcId.Equals("0"))
            {
                MessageBox.Show("Invalid Work Order No..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlTransaction tn1 = DbModule.con.BeginTransaction();
            cmdW.Transaction = tn1;

            try
            {
                cmdW.CommandText = "add_edit_wo_PurchaseRequest_overcheckingsub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime3.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks3.Text.Equals("")?"NA":txtRemarks3.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved3.Checked ? "Y" : "N";
                // "Y" is sent only when the sender is btnAddOverChecking, which also decides
                // whether the stage 2 service message is written.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == this.btnAddOverChecking ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;

                // On approval the status becomes "Over Checked", and the bar moves to 150 of 200
                // before the message step.
                if (optApproved3.Checked)
                {
                    cmdW.CommandText = "update_purchaseRequest_status_on_srcId_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Over Checked";
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                }
                if (sender == this.btnAddOverChecking)
                {
                    // messages
                    messageX = "Local Purchases - Request OverChecked, ";
                    string formName = "";

                    if (this.Tag.ToString().Contains("worder"))
                    {
                        messageX = messageX + "Work Order#:" + txtEntryNo.Text + ", Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request on Work Order;WoPurchaseRequest;worder";
                    }
                    else
                    {
                        messageX = messageX + "Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;gen";
                    }           

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messageX;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Local Purchases - Request OverChecked";
                    // Stage 2 in the message record marks it as coming from over checking, after
                    // stage 1 from checking.
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 2;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = formName + ";" + txtReqRefNo.Text;
                    cmdW.ExecuteNonQuery();
                }
                tn1.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
            }
            catch (Exception d)
            {
                // Rolls back every write of this stage, including the status update if it had
                // already run.
                tn1.Rollback();
                if (d.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Purchase Request for W/o " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(d.Message.ToString());
            }
        }

        /// <summary>
        /// Fills lblEmployee3 from the employee column of the employees table instead of the stored
        /// procedure used for cmbEmpNo2, doubling single quotes in the employee number.
        /// </summary>
        private void cmbEmpNo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    // The placeholder entry clears the label; any lookup error is swallowed and
                    // the label keeps its previous text.
                    if (cmbEmpNo3.Text.Equals("-Select One-"))
                        lblEmployee3.Text = "";
                    else
                        lblEmployee3.Text = DbModule.getSingleFieldT("employees", "employee", "employeeNo='" + cmbEmpNo3.Text.Replace("'", "''") + "'");
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Saves the third stage, finance approval. It reads the
        /// cmbEmpNo4/dtpDate4/txtTime4/txtRemarks4 controls, and the add flag and service message
        /// depend on the sender being btnAddApproval.
        /// </summary>
        private void btnApproval_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            string srcId = "0";
            string employeeId = "0";
            string messageX = "";
            string dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbEmpNo4.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo4.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!optApproved4.Checked && !optRejected4.Checked)
            {
                MessageBox.Show("Select " + optApproved4.Text + "/" + optRejected4.Text + "...", cmbEmpNo4.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The request lookup matches the other stages: work order mode takes cmbRequestNo,
                // otherwise txtReqRefNo.
                srcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + (this.Tag.ToString().Contains("worder") ? cmbRequestNo.Text : txtReqRefNo.Text).Replace("'", "''") + "'");
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo4.Text);
            }
            catch (Exception) { }

            if (srcId.Equals("0"))
            {
                MessageBox.Show("Invalid Work Order No..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlTransaction tn1 = DbModule.con.BeginTransaction();
            cmdW.Transaction = tn1;

            try
            {
                cmdW.CommandText = "add_edit_wo_PurchaseRequest_approvalsub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime4.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks4.Text.Equals("")?"NA":txtRemarks4.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved4.Checked ? "Y" : "N";
                // The add flag compares the sender with btnAddApproval; any other sender sends "N"
                // and writes no stage 3 message.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == this.btnAddApproval ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;

                if (optApproved4.Checked)
                {
                    cmdW.CommandText = "update_purchaseRequest_status_on_srcId_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // Approval at this stage sets the status to "Finance Approved", replacing
                    // "Over Checked" or whatever the request held before.
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "Finance Approved";
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                }
                if (sender == this.btnAddApproval)
                {
                    // messages
                    messageX = "Local Purchases - Request Approved, ";
                    string formName = "";

                    if (this.Tag.ToString().Contains("worder"))
                    {
                        messageX = messageX + "Work Order#:" + txtEntryNo.Text + ", Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request on Work Order;WoPurchaseRequest;worder";
                    }
                    else
                    {
                        messageX = messageX + "Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;gen";
                    }           

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messageX;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Local Purchases - Request Approved";
                    // Stage 3 identifies this message as the finance approval step.
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 3;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = formName + ";" + txtReqRefNo.Text;
                    cmdW.ExecuteNonQuery();
                }
                tn1.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
            }
            catch (Exception d)
            {
                tn1.Rollback();
                if (d.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Purchase Request for W/o " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(d.Message.ToString());
            }
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the name of the employee chosen for finance approval, read from the employees
        /// table. The lookup is skipped while searchActive is set.
        /// </summary>
        private void cmbEmpNo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    if (cmbEmpNo4.Text.Equals("-Select One-"))
                        lblEmployee4.Text = "";
                    else
                        lblEmployee4.Text = DbModule.getSingleFieldT("employees", "employee", "employeeNo='" + cmbEmpNo4.Text.Replace("'", "''") + "'");
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Saves the fourth stage, passing. It reads the cmbEmpNo5/dtpDate5/txtTime5/txtRemarks5
        /// controls, sets the status to "GM Approved" on approval, and writes a stage 4 message
        /// when the sender is btnAddPassed.
        /// </summary>
        private void btnPassed_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = ich;
            string srcId = "0";
            string employeeId = "0";
            string messageX = "";
            string dateId = CModule.dateTimeId();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbEmpNo5.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo5.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!optApproved5.Checked && !optRejected5.Checked)
            {
                MessageBox.Show("Select " + optApproved5.Text + "/" + optRejected5.Text + "...", cmbEmpNo5.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The entry number is read into a local first, then quoted with doubled single
                // quotes for the where clause.
                string entryNo1 = this.Tag.ToString().Contains("worder") ? cmbRequestNo.Text : txtReqRefNo.Text;
                srcId = DbModule.getSingleFieldT("WoPurchaseRequestMaster", "srcId", "entryNo='" + entryNo1.Replace("'", "''") + "'");
                employeeId = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo5.Text);
            }
            catch (Exception) { }

            if (srcId.Equals("0"))
            {
                MessageBox.Show("Invalid Work Order No..", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlTransaction tn1 = DbModule.con.BeginTransaction();
            cmdW.Transaction = tn1;

            try
            {
                cmdW.CommandText = "add_edit_wo_PurchaseRequest_Passingsub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = employeeId;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime5.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks5.Text.Equals("")?"NA":txtRemarks5.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved5.Checked ? "Y" : "N";
                // "Y" only when the sender is btnAddPassed; that same test gates the stage 4
                // message below.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == this.btnAddPassed ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;

                if (optApproved5.Checked)
                {
                    cmdW.CommandText = "update_purchaseRequest_status_on_srcId_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // Approval here sets the status to "GM Approved".
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = "GM Approved";
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                }
                if (sender == this.btnAddPassed)
                {
                    // messages
                    messageX = "Local Purchases - Request Passed, ";
                    string formName = "";

                    if (this.Tag.ToString().Contains("worder"))
                    {
                        messageX = messageX + "Work Order#:" + txtEntryNo.Text + ", Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request on Work Order;WoPurchaseRequest;worder";
                    }
                    else
                    {
                        messageX = messageX + "Supplier:" + cmbSupplier.Text;
                        formName = "Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;gen";
                    }           

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messageX;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = employeeId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Local Purchases - Request Passed";
                    // Stage 4 identifies this message as the passing step.
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 4;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = formName + ";" + txtReqRefNo.Text;
                    cmdW.ExecuteNonQuery();
                    // In this handler the progress bar is hidden inside the message branch rather
                    // than after commit, so it stays visible when the sender is not btnAddPassed.
                    mainPgbar.Visible = false;
                }
                tn1.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception d)
            {
                tn1.Rollback();
                if (d.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Purchase Request for W/o " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(d.Message.ToString());
            }
        }

        /// <summary>
        /// Shows the last name of the employee chosen for passing, through the same stored
        /// procedure used for cmbEmpNo2. The lookup is skipped while searchActive is set.
        /// </summary>
        private void cmbEmpNo5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    if (cmbEmpNo5.Text.Equals("-Select One-"))
                        lblEmployee5.Text = "";
                    else
                        lblEmployee5.Text = DbModule2.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo5.Text);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Title-cases the remarks text when the box loses focus. Any exception leaves the text as
        /// it was.
        /// </summary>
        private void txtRemarks_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo textInfo = null;
                // A fixed en-US culture, with user overrides turned off, gives the same casing
                // rules on every machine.
                textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                // Lowercasing first matters because ToTitleCase leaves words that are all capitals
                // unchanged. For example, "NEED urgent PARTS" becomes "need urgent parts" and then
                // "Need Urgent Parts".
                txtRemarks.Text = textInfo.ToTitleCase(textInfo.ToLower(txtRemarks.Text)); ;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same lowercase-then-title-case step to the checking remarks before they are
        /// saved.
        /// </summary>
        private void txtRemarks2_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo textInfo = null;
                textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                txtRemarks2.Text = textInfo.ToTitleCase(textInfo.ToLower(txtRemarks2.Text)); ;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same casing step to the over checking remarks.
        /// </summary>
        private void txtRemarks3_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo textInfo = null;
                textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                txtRemarks3.Text = textInfo.ToTitleCase(textInfo.ToLower(txtRemarks3.Text)); ;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same casing step to the finance approval remarks.
        /// </summary>
        private void txtRemarks4_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo textInfo = null;
                textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                txtRemarks4.Text = textInfo.ToTitleCase(textInfo.ToLower(txtRemarks4.Text)); ;
            }
            catch (Exception) { }
        }
    }
}
