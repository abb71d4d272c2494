/*
 * Saves and deletes lab test bookings for the LabMaster form, writing patient, lab header, test
 * rows, billing demand, collection and journal entries through stored procedures. The add/edit
 * handler first checks dates, required fields and amounts using read-only lookups on cmdR. It then
 * runs all writes on cmdW inside one SqlTransaction on DbModule.con, retrying the whole write up
 * to three times. Ids returned by earlier procedures (doctor, patient, lab, demand, source) feed
 * the later ones, so the order of writes matters. The remove handler finds the lab id from the
 * entry number and patient type, then deletes its details in its own transaction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using System.Configuration;

using System.Drawing.Printing;

using System.Data.OleDb;

 
using System.Management;


namespace Welsaren
{
    public partial class LabMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves both btnAdd and btnEdit. The sender decides whether numbers are generated (add)
        /// or an existing lab id and credit id are looked up (edit). Every validation failure
        /// returns before any transaction opens. Once saving starts, a failed attempt is rolled
        /// back and retried, at most three times.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // doctorId stays "0" for SELF or for a doctor name that is not found; in External mode
            // "0" makes the save add a temporary doctor first.
            string doctorId = "0";
            // labId stays 0 on add, so add_edit_labMaster receives 0; gridest counts the filled
            // test rows in g1.
            int labId = 0, drId = 0, patientId = 0, gridest = 0;
            DataGridViewRow r;
            Boolean newPatient = false;
            // A value of "0" from dateTimeId is treated below as a wrong computer date; any other
            // value is stored as the @pLmyDateId stamp on the writes.
            string localDateTimeId = CModule.dateTimeId();
            // Highest journal serial for the collection date, read before the transaction; the
            // journal row uses sl + 1.
            int sl = 0;
            Boolean dateCheckOk = true;
            // Income account credited by the journal entry, read from the registryTable key
            // mainIncAccId.
            string creditAccId = "0";
            // Existing collection credit id found on edit; it is "0" on add and when none exists,
            // which makes the collection posting an insert (@pAdd "Y").
            string dtId = "0";
            string srcId = "0";
            string errDtMsg = "";

            // Stops the periodic refresh while saving; in this method only the failed-attempt path
            // turns it back on.
            timer1.Enabled = false;
            //1) Check Date
            if (localDateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect"
                , "Check Your Computer Date"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if ((dtpCollectionDate.Value - CModule.systemDate).Days != 0)
            {
                errDtMsg = "Your Computer Date [" + CModule.systemDate.ToShortDateString() +
                            "] and Bill Date [" + dtpCollectionDate.Text.Replace("-", "/") +
                            "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                dateCheckOk = false;
                // The && short-circuits, so the second question appears only after Yes to the
                // first; both answers must be Yes to keep dateCheckOk true.
                if (MessageBox.Show(errDtMsg + "\nAre You Sure to Save?"
                , "[Different Computer Date & Bill Date!]"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                    && MessageBox.Show(errDtMsg + "\nAre you Absolutely Sure to Save?"
                , "[Different Computer Date & Bill Date!]"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dateCheckOk = true;
                    // Clearing askB4SavingHp skips the final "Continue with Saving?" prompt, since
                    // the user has already confirmed twice.
                    askB4SavingHp = false;
                }
            }
            if (!dateCheckOk)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3"
                , "[Different Computer Date & Bill Date!]"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //2) Check Entry No, Patient No and Patient Name
            if (txtEntryNo.Text.Trim().Equals("")
                || txtPatientNo.Text.Trim().Equals("")
                || txtPatient.Text.Trim().Equals(""))
            {
                MessageBox.Show("Bill#/Patient No/Name Missing!"
                , "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPatient.Focus();
                return;
            }
            // Asks only when the sample and collection dates differ and something was paid;
            // float.Parse expects txtPaid to hold a number.
            if (!dtpCollectionDate.Text.Equals(dtpSampleDate.Text) 
                && float.Parse(txtPaid.Text.ToString()) > 0 
                && MessageBox.Show("Different Sample/Test & Payment Dates. Continue?"
                , txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // A date of birth later than the system date is rejected.
            if (CModule.systemDate.CompareTo(dtpDOB.Value) < 0)
            {
                MessageBox.Show("DoB cannot be beyond Today.."
                    , "Incorrect Age!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 3) Semi-Checks
            int ctr;

            // Any exception in this block is swallowed and skips the remaining lookups, leaving
            // patientId and labId at 0. The check after the block rejects those cases, except a
            // new patient in External mode.
            try
            {
                creditAccId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='mainIncAccId'");
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                // ToLongDateString sends only the date part, so the serial is looked up for the
                // whole collection day.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpCollectionDate.Value.ToLongDateString();
                sl = int.Parse(cmdR.ExecuteScalar().ToString()); //1
                    // Counts rows up to the first one whose third cell is empty, ignoring the last
                    // row of g1. For example, five rows with rows 0 to 2 filled give gridest 3.
                    for (ctr = 0; ctr < g1.Rows.Count - 1; ctr++)
                {
                    r = g1.Rows[ctr];
                    if (r.Cells[2].Value.ToString().Equals("")) break;
                    gridest++;
                }
                try
                {
                    // Quotes in the doctor name are doubled for the SQL filter; a failed lookup is
                    // ignored and leaves doctorId "0".
                    if (!cmbDoctor.Text.Equals("SELF"))
                        doctorId = DbModule.getSingleFieldT("employees", "employeeId" , "employee='" + cmbDoctor.Text.Replace("'", "''") + "'");
                }
                catch (Exception) { }

                if (sender == btnEdit)
                {
                    // On edit, the lab id comes from the entry number, and dtId from the credit
                    // registered against that lab's fee demand.
                    labId = int.Parse(DbModule.getSingleFieldT("labMaster", "labId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'"));
                    cmdR.CommandText = "get_crId_on_demand_typeId_refId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.labFee;
                    cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = labId;
                    dtId = cmdR.ExecuteScalar().ToString(); //2
                }

                // Patient type defaults to "E"; it is replaced by the stored type only when the
                // patient number resolves to an id above 0.
                patientType = "E";
                // The patient lookup runs only for names longer than two characters.
                if (txtPatient.Text.Length > 2)
                {
                    patientId = int.Parse(DbModule2.getSingleFieldP("select_patientId_on_patientNo", "@pPatientNo", txtPatientNo.Text.Trim()));
                    if (patientId > 0)
                        patientType = DbModule.getSingleFieldT("patients", "patientType", "patientId=" + patientId);
                }
            }
            catch (Exception ) { }
            // Forms not in External mode require an existing patient; editing requires an existing
            // lab record.
            if ((patientId == 0 && !this.Tag.ToString().Contains("External"))
                || (sender == btnEdit && labId == 0))
            {
                MessageBox.Show("Invalid Patient No/Ref No.."
                    , "[Incorrect Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (gridest == 0)
            {
                MessageBox.Show("No item in the Lab Cart.."
                    , "[Empty Test List]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (CModule.systemDate.CompareTo(dtpDOB.Value) < 0 && this.Tag.ToString().Contains("External"))
            {
                MessageBox.Show("Not a valid Age.."
                , "DoB? " + dtpDOB.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //===== Check Amount =====
            if (!cmbTestGroup.Text.Equals("-Select One-") && txtAmount.Text.Equals("0.00") && txtGroupAmount.Text == "0.00")
            {
                // When a group is chosen but both amounts are 0.00, the user is asked once;
                // clearing askB4SavingHp keeps the later general prompt from asking again.
                askB4SavingHp = false; //to bypass the balance check
                if (MessageBox.Show("Lab Test Amount not given?"
                , "Continue??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }
            // With the pymtAlertInLab setting at "1", a balance above the paid amount is shown for
            // confirmation; for example, a balance of 500 with 200 paid asks before saving.
            if (ConfigurationManager.AppSettings["pymtAlertInLab"].Equals("1")
                && float.Parse(txtBalance.Text) > float.Parse(txtPaid.Text))
            {
                askB4SavingHp = false;
                if (MessageBox.Show("Payable Amount:" + DbModule.gCurrency + " " + txtBalance.Text
                            + ",  Amount Paid:" + DbModule.gCurrency + " " + txtPaid.Text
                        , "Continue??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }
            // Reached with a prompt only if no earlier question cleared askB4SavingHp.
            if (askB4SavingHp)
            {
                if (MessageBox.Show("Continue with Saving?"
                , "Test Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }


            //================================================ ---SAVE---  =====================
            SqlTransaction myT;
            // Each failed attempt is rolled back and attmpt grows by one. Answering No to the
            // duplicate-number prompt sets attmpt to 3, so the increment ends the loop.
            int attmpt = 1;
            bool success = false;
            while (attmpt <= 3 && !success)
            {
                // Numbers are fetched again on each attempt, so a retry after a duplicate entry
                // number uses a fresh one; on edit the typed numbers are kept.
                if (sender == btnAdd)
                {
                    // Saving New Patient
                    if (patientId == 0 && this.Tag.ToString().Contains("External"))
                    {
                        txtPatientNo.Text = DbModule.getEntryNo("uRpatientNo", DbModule.loginLocationId);
                    }
                    if (chkAuto.Checked)
                    {
                        txtEntryNo.Text = DbModule.getEntryNo("labRefNo", DbModule.loginLocationId);
                    }

                }
                // Every write below shares this transaction through cmdW; cmdR is not enlisted, so
                // the lookups above ran outside it.
                myT = DbModule.con.BeginTransaction();
                cmdW.Transaction = myT;
                try
                {
                    // External mode may create the doctor and always saves or updates the patient
                    // before the lab header, because add_edit_labMaster needs both ids.
                    if (this.Tag.ToString().Contains("External")) //External Lab only
                    {
                        //================= To save directly Dr from any module =================
                        if (doctorId.Equals("0") && !cmbDoctor.Text.Equals("SELF"))
                        {
                            cmdW.CommandText = "add_tempDoctors";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = "NA";
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = localDateTimeId;
                            // The new doctor's id replaces "0", so the patient and lab rows point
                            // to it.
                            doctorId = cmdW.ExecuteScalar().ToString(); //4-I
                        }

                        //================ Lab Patient Save
                        cmdW.CommandText = "add_Edit_Patients_from_Lab";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = dtpSampleDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pRegTime", SqlDbType.VarChar, 5).Value = dtpSampleTime.Text;
                        cmdW.Parameters.Add("@pPhoneNo", SqlDbType.VarChar, 30).Value = (txtMobile.Text == "") ? "NA" : txtMobile.Text;
                        cmdW.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                        cmdW.Parameters.Add("@pPatient", SqlDbType.VarChar).Value = txtPatient.Text;
                        cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = dtpDOB.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pSex", SqlDbType.VarChar, 1).Value = (txtSex.Text == "") ? "F" : txtSex.Text;
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                        cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = (txtAddress.Text.Equals("")) ? "NA" : txtAddress.Text;
                        cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        // Returns the patient id, new or existing. newPatient is then set for
                        // every External save, so the patient-number registry update below runs
                        // each time.
                        patientId = int.Parse(cmdW.ExecuteScalar().ToString()); //5
                        newPatient = true;      //To Update latest Lab# in RegistryTbl
                    }
                    //=============================== On Labmaster Add1/Edit2 :Final Lab Save
                    cmdW.CommandText = "add_edit_labMaster";
                    // A labId of 0 inserts a header and a known id edits it; dates are sent as
                    // long date strings holding only the date, and empty amount boxes become 0.
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pLabId", SqlDbType.Int).Value = labId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pPatientType", SqlDbType.VarChar, 1).Value = patientType;
                    cmdW.Parameters.Add("@pSampleDate", SqlDbType.SmallDateTime).Value = dtpSampleDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pSampleTime", SqlDbType.VarChar, 5).Value = dtpSampleTime.Text;
                    cmdW.Parameters.Add("@pResultDate", SqlDbType.SmallDateTime).Value = dtpResultDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pResultTime", SqlDbType.VarChar, 5).Value = dtpResultTime.Text;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = feeStatus.demanded;
                    cmdW.Parameters.Add("@pTestGroup", SqlDbType.VarChar).Value = cmbTestGroup.Text;
                    cmdW.Parameters.Add("@pGroupAmount", SqlDbType.Float).Value = (txtGroupAmount.Text.Equals("") ? "0" : txtGroupAmount.Text);
                    cmdW.Parameters.Add("@pTestGroup2", SqlDbType.VarChar).Value = (txtTestGroup.Text.Equals("") ? "NA" : txtTestGroup.Text);
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtAmount.Text.Equals("") ? "0" : txtAmount.Text);
                    cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscount.Text.Equals("") ? "0" : txtDiscount.Text);
                    cmdW.Parameters.Add("@pReceived", SqlDbType.Float).Value = (txtPaid.Text.Equals("") ? "0" : txtPaid.Text);
                    // The returned id drives all later rows. A result of 0 skips the details and
                    // leaves success false, so the attempt is rolled back and retried.
                    labId = int.Parse(cmdW.ExecuteScalar().ToString()); //6

                    //Lab Details
                    if (labId > 0)
                    {
                        // The detail parameters are added once and then filled per row by index,
                        // in the order they were added: 1 test id, 2 result, 3 amount, 4 unit, 5
                        // normal value, 6 rate, 7 serial, 8 group id.
                        cmdW.CommandText = "add_labSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pLabId", SqlDbType.Int).Value = labId;
                        cmdW.Parameters.Add("@pLabTestId", SqlDbType.SmallInt);
                        cmdW.Parameters.Add("@pResult", SqlDbType.VarChar,200);
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                        cmdW.Parameters.Add("@pUnit", SqlDbType.VarChar);
                        cmdW.Parameters.Add("@pNormalValue", SqlDbType.VarChar);
                        cmdW.Parameters.Add("@pCamountRate", SqlDbType.VarChar);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);
                        cmdW.Parameters.Add("@pTgId", SqlDbType.SmallInt);

                        // Only the first gridest rows are saved, and rows with an empty second
                        // cell are skipped.
                        for (ctr = 0; ctr < gridest; ctr++)
                        {
                            r = g1.Rows[ctr];
                            if (!r.Cells[1].Value.ToString().Equals(""))
                            {
                                cmdW.Parameters[1].Value = r.Cells[8].Value.ToString();
                                cmdW.Parameters[2].Value = (r.Cells[5].Value.ToString().Equals("") ? "NA" : r.Cells[5].Value.ToString());
                                cmdW.Parameters[3].Value = (r.Cells[6].Value.ToString().Equals("") ? "0" : r.Cells[6].Value.ToString());
                                cmdW.Parameters[4].Value = (r.Cells[4].Value.ToString().Equals("") ? "NA" : r.Cells[4].Value.ToString());
                                cmdW.Parameters[5].Value = (r.Cells[3].Value.ToString().Equals("") ? "NA" : r.Cells[3].Value.ToString());
                                cmdW.Parameters[6].Value = (r.Cells[7].Value.ToString().Equals("") ? "0" : r.Cells[7].Value.ToString());
                                // An empty first cell numbers the row by its position; for
                                // example, the row at index 2 gets serial 3.
                                cmdW.Parameters[7].Value = (r.Cells[0].Value.ToString().Equals("") ? (ctr + 1).ToString() : r.Cells[0].Value.ToString());
                                 // The group id is 0 when no test group is selected; otherwise it
                                 // is the row's tenth cell.
                                 cmdW.Parameters[8].Value = (cmbTestGroup.Text.Equals("-Select One-") ? "0" : r.Cells[9].Value.ToString());
                               
                                cmdW.ExecuteNonQuery(); //7
                            }
                                }

                        // Billing and accounting postings are made only while printed is 0.
                        if (printed == 0)
                        {
                            // && binds tighter than ||. An add posts a demand only if the amount
                            // or the insurance is nonzero, while an edit always posts one.
                            if (sender == btnAdd && (float.Parse(txtAmount.Text) != 0 || float.Parse(txtInsurance.Text) != 0) || sender == btnEdit)
                            {
                                cmdW.CommandText = "add_edit_delete_demandRegister";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                                cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtAmount.Text.Equals("") ? "0" : txtAmount.Text);
                                cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar, 200).Value = txtPatient.Text + ",Lab#:" + txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscount.Text.Equals("") ? "0" : txtDiscount.Text);
                                cmdW.Parameters.Add("@pCamount", SqlDbType.Float).Value = (txtInsurance.Text.Equals("") ? "0" : txtInsurance.Text);
                                cmdW.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = (cmbCardNo.Text.Equals("") ? "-Select One-" : cmbCardNo.Text);
                                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.labFee;
                                cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = labId;
                                cmdW.Parameters.Add("@pCamountRate", SqlDbType.VarChar).Value = (txtGroupAmount.Tag.ToString().Equals("") ? "0" : txtGroupAmount.Tag.ToString());
                                cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                                cmdW.Parameters.Add("@pReceived", SqlDbType.Float).Value = (txtPaid.Text.Equals("") ? "0" : txtPaid.Text);
                                // drId links the collection entry below to this demand; it stays 0
                                // when no demand was posted.
                                drId = int.Parse(cmdW.ExecuteScalar().ToString()); //8.1
                            }

                            //============================= for account entry=============
                            if (sender == btnAdd && float.Parse(txtPaid.Text) != 0 || sender == btnEdit)
                            {
                                if (float.Parse(txtPaid.Text) != 0)
                                {
                                    cmdW.CommandText = "add_edit_sources";
                                    cmdW.Parameters.Clear();
                                    // On edit the credit id found earlier is passed in; on add "0"
                                    // is sent, and the returned id becomes srcId.
                                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dtId;
                                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Patient#:" + txtPatientNo.Text.Trim() + ", Lab";
                                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpCollectionDate.Value.ToLongDateString();
                                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                    srcId = cmdW.ExecuteScalar().ToString(); //9

                                    //==CR Postings
                                    //***CREDIT to PatientRegistry
                                    cmdW.CommandText = "add_edit_collectionRegister";
                                    // Credits the patient with the payment under the source id and
                                    // the demand id; @pAdd is "Y" when no earlier credit existed.
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = srcId;
                                    cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = drId;
                                    cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpCollectionDate.Value.ToLongDateString();
                                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtPaid.Text.Equals("") ? "0" : txtPaid.Text);
                                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Lab#:" + txtEntryNo.Text.Trim();
                                    cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = "1";
                                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = localDateTimeId;
                                    cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.labFee;
                                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = dtId.Equals("0") ? "Y" : "N";
                                    cmdW.ExecuteNonQuery(); //10 ------ Audit

                                    //====2-Pointer Journal Entry
                                    cmdW.CommandText = "add_edit_journal";
                                    // Two-sided entry: account 1 is debited and the income account
                                    // from mainIncAccId is credited, with serial sl + 1 (for
                                    // example 42 when the day's highest is 41).
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = 1;
                                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = creditAccId;
                                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtPaid.Text.Equals("") ? "0" : txtPaid.Text);
                                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = (sl + 1);
                                    cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                    cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = 1;
                                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = localDateTimeId;
                                    cmdW.ExecuteNonQuery(); //11 -------- Audit
                                }
                                else if (sender == btnEdit && !dtId.Equals("0"))
                                {
                                    // An edit that brings the payment to zero deletes the credit
                                    // found earlier.
                                    cmdW.CommandText = "delete_collection_register_on_crId";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = dtId;
                                    cmdW.ExecuteNonQuery();
                                }
                            }
                        }

                        //Update Registry with latest EntryId
                        if (newPatient && this.Tag.ToString().Contains("External"))
                        {
                            // Records the patient number just used as the latest uRpatientNo value
                            // for this location.
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 25).Value = "uRpatientNo";
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                            cmdW.ExecuteNonQuery(); //13-Audit
                        }

                        //Update Registry with latest A/c EntryId
                        if (sender == btnAdd && (chkAuto.Checked))
                        {
                            // Does the same registry update for an automatically numbered lab
                            // reference.
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 25).Value = "labRefNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery(); //14 -------- Audit
                        }

                        //Update Request and Forwards Table
                        if (!requestId.Equals("0"))
                        {
                            // A trailing semicolon is dropped so that Split yields no empty
                            // element; for example, "12;15;" gives two updates, for 12 and 15.
                            if (requestId.EndsWith(";"))
                            {
                                requestId = requestId.Substring(0, requestId.Length - 1);
                            }
                            string[] arrReq = requestId.Split(';');
                            for (int i = 0; i < arrReq.Length; i++)
                            {
                                cmdW.CommandText = "update_serviceRequest_on_RequestId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = arrReq[i];
                                cmdW.ExecuteNonQuery();
                            }
                        }
                        // Set only after every write in the labId > 0 branch has completed.
                        success = true;
                    }
                }
                catch (Exception err)
                {
                    // Any failed write lands here; the transaction is rolled back after the catch.
                    success = false;
                    // err.ToString() includes the message, so an error naming a UQ constraint is
                    // matched here. Yes retries with the next attempt, and No ends the loop.
                    if (err.ToString().Contains("UQ"))
                    {
                        //fyi EntryNo is >UQ> only for a/c entries
                        errDtMsg = "Duplicate Ref#:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(errDtMsg + "\nContinue to Save?"
                                    , "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
                            attmpt = 3;
                    }
                    else if (err.ToString().Contains("PRIMARY KEY"))
                    {
                        // Matched when PRIMARY KEY appears in the error text; the loop then goes
                        // on to its next attempt.
                        MessageBox.Show("A Patient with same Name, Age & Gaurdian Exists [Solution: Change atleast one letter in Name/Gaurdian] "
                        , "Duplicate Patient Details!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        MessageBox.Show(err.Message.ToString());
                }
                //-----
                if (success)
                {
                    // A btnAdd.Tag of "1" means a report is printed after saving, and a note is
                    // added to the OK message.
                    errDtMsg = (btnAdd.Tag.ToString().Equals("1")) ? " [Report is being Printed]\nTo Change this, see Printer Settings" : "";
                    // The commit happens before the print and the cash counter search start.
                    myT.Commit();
                    MessageBox.Show("OK.." + errDtMsg
                        , "[Laboratary Test & Result]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //Print the Lab Report
                    if (btnAdd.Tag.ToString().Equals("1")) btnPrintReportWin_Click(sender, e);
                    //Search without PatientRegistry
                    if (cashCounterInLab.Equals("1"))
                    {
                        // With cashCounterInLab at "1", the patient number is copied to the cash
                        // counter search box and that search runs.
                        txtPatientNo8.Text = txtPatientNo.Text.Trim();
                        btnSearchPtNo8_Click(btnSearchPtNo8, e);
                    }
                    // Resets the form for the next entry, and the entry number box becomes
                    // editable again.
                    clearControls(true, true, true, true, true, false, true);
                    txtEntryNo.ReadOnly = false;    //In anycase, will save under another new number
                }
                else
                {
                    // Undoes all writes of this attempt. The refresh timer restarts, with one
                    // immediate tick, only when refreshPatientListLabMints is not "0".
                    myT.Rollback();
                    attmpt++; //If entry no changed oneself
                    if (!refreshPatientListLabMints.Equals("0"))
                    {
                        timer1.Enabled = true;
                        timer1_Tick(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the lab record shown on the form. It finds the record's id from the entry number
        /// and patientType, then runs delete_labDetails with the lab fee type inside a transaction.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int labId = 0;

            // dr is also closed in the finally block, so a failing Read still releases the reader
            // before the write transaction starts on the same connection.
            SqlDataReader dr = null;
            // Needs an entry number, a patient number and a grid with more than one column;
            // otherwise nothing happens.
            if (!txtEntryNo.Text.Trim().Equals("") && g1.ColumnCount > 1 &&
                !txtPatientNo.Text.Equals(""))
            {
                try
                {
                    cmdR.CommandText = "get_labMaster_Report_EntryNo_PatientType";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                    dr = cmdR.ExecuteReader(); //15

                    // Only the first returned row's labId is used; no row, or a failed lookup,
                    // leaves labId at 0.
                    if (dr.Read())
                        labId = int.Parse(dr["labId"].ToString());
                    dr.Close();
                }
                catch (Exception)
                {
                }
                finally { if (dr != null) dr.Close(); }
                SqlTransaction myT = DbModule.con.BeginTransaction();
                cmdW.Transaction = myT;
                try
                {
                    // With labId at 0 nothing is deleted and the transaction is rolled back; the
                    // OK message and the clearing still follow in both cases.
                    if (!txtEntryNo.Text.Trim().Equals("") && labId > 0)
                    {
                        cmdW.CommandText = "delete_labDetails";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pLabId", SqlDbType.Int).Value = labId;
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.labFee;
                        cmdW.ExecuteNonQuery(); //16
                        myT.Commit();
                    }
                    else
                        myT.Rollback();
                    MessageBox.Show("OK...");
                    clearControls(false, false, true, true, true, true, false);
                }
                catch (Exception z)
                {
                    // A failed delete is rolled back and its message shown; the form is not
                    // cleared.
                    myT.Rollback();
                    MessageBox.Show(z.Message.ToString());
                }
            }
        }

    }
}
