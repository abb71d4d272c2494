/*
 * Handles the save path of the service check-up form, plus closing the form, loading sub-service
 * rows into g1 and resetting the form. btAdd_Click serves both the Add and Edit buttons and tells
 * them apart by comparing sender. It validates the form, looks up the ids it needs through cmdR,
 * then writes the patient, service register, sub-services, images, demand, collection and journal
 * through cmdW inside one transaction, with up to three attempts. fillGrid and clearControls share
 * form fields with the save: patientType set during a save picks the fee column in fillGrid, and
 * clearControls sets requestId to 0 and blanks grid cells to "", which is what the save's row
 * loops read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using excel5 = ExcelLibrary.SpreadSheet.Workbook;
using ExcelLibrary.SpreadSheet;
using System.Net.NetworkInformation;

namespace Welsaren
{
    public partial class CheckUp : Form
    {
        /// <summary>
        /// Saves the entry when sender is btnAdd and updates it when sender is btnEdit; every later
        /// branch tests sender. Each early return leaves the database untouched, because all writes
        /// happen inside the transaction loop further down.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            int drId = 0;
            int serviceId = 0;
            int empId = 0;
            int similarRefId = 0;
            int srId = 0;
            int scId = 0;
            int pId = 0;
            string strII = "";
            string srSourceId = "0";
            bool addedByAdd = false;
            bool lookupsDone = false;
            int c = 0;
            int markedRows = 0;
            System.Windows.Forms.DataGridViewRow dr;
            // The refresh timer is stopped for the whole save. This method turns it back on only
            // after a rolled-back attempt, and only when refreshPatientListLabMints is not "0"; a
            // successful save leaves it off here.
            timer1.Enabled = false;

            bool contD = true;
            // "-Select One-" is the placeholder text of cmbService. The entry number is trimmed
            // before the emptiness test, but patient number and name are not, so a value of only
            // spaces passes for those two.
            if (cmbService.Text.Equals("-Select One-") || txtEntryNo.Text.Trim().Equals("") ||
                txtPatientNo.Text.Equals("") || txtPatient.Text.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("Bill#/Patient No/Service Missing!", "Check *Compulsory  Entries",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A result of "0" means the date could not be read. Any other value is passed later as
            // the Int parameter @pLmyDateId to both the collection and journal procedures.
            string lmyDate = CModule.dateTimeId();
            string inIrId = "0";
            string crSourceId = "0";

            if (lmyDate.Equals("0")) //not proper date was picked
            {
                System.Windows.Forms.MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // TimeSpan.Days truncates toward zero, so only a gap of at least 24 hours counts. For
            // example, a bill at 10:00 against a system date of 23:00 the day before is 11 hours
            // apart, Days is 0, and no prompt appears.
            if ((dtpDate.Value - CModule.systemDate).Days != 0)
            {
                strII = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                contD = false;
                // Two Yes answers are needed in a row; && short-circuits, so the second box
                // appears only after the first Yes. Clearing askB4SavingHp means the generic
                // "Continue with Saving?" question below is not asked again.
                if (System.Windows.Forms.MessageBox.Show(
                    strII + "\nAre You Sure to Save?",
                   "[Different Computer Date & Bill Date!]",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                   && System.Windows.Forms.MessageBox.Show(
                     strII + "\nAre you Absolutely Sure to Save?",
                    "[Different Computer Date & Bill Date!]",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    contD = true;
                    askB4SavingHp = false;
                }
            }
            if (!contD)
            {
                System.Windows.Forms.MessageBox.Show("Not Saved.  " +
                    "If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // This check runs only when a payment is entered and the booking and collection dates
            // differ. txtPaid must hold a number here, since float.Parse throws on empty or
            // non-numeric text and this test sits outside any try.
            if (!dtpCollectionDate.Text.Equals(dtpBookingDate.Text)
                && float.Parse(txtPaid.Text.ToString()) > 0
                && System.Windows.Forms.MessageBox.Show("Different Booking & Payment Dates. Continue?",
                txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

            try
            {
                // markedRows counts the rows marked "Y", stopping at the first row with an empty
                // name. Rows whose mark cell is null are passed over. A zero count stops the save
                // further down.
                for (c = 0; c < (g1.Rows.Count - 1); c++)
                {
                    // The last row of g1 is never read, because the loop stops at Count - 1.
                    dr = g1.Rows[c];
                    if (dr.Cells[2].Value != null)
                    {
                        // When cell 2 is set but cell 3 is null, ToString throws. The catch below
                        // then shows the message and returns, because lookupsDone is still false.
                        if (dr.Cells[3].Value.ToString().Equals(""))
                            break;
                        if (dr.Cells[2].Value.ToString().Equals("Y"))
                            markedRows += 1;
                    }
                }
                // inIrId is read from registryTable under the key 'mainIncAccId' and is used only
                // as the credit account of the journal entry.
                inIrId = DbModule.getSingleFieldT("registryTable",
                     "entryValue", "fentry='mainIncAccId'");

                // scId comes from a stored procedure keyed on the collection date, and the journal
                // entry stores scId + 2 as its serial. For example, a result of 40 gives @pSlNo
                // 42.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                // ToLongDateString keeps only the date part, so the time of day is dropped before
                // the value reaches the SmallDateTime parameter. The same conversion is used for
                // every date sent below.
                cmdR.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime).Value =
                   dtpCollectionDate.Value.ToLongDateString();
                scId = int.Parse(cmdR.ExecuteScalar().ToString());
                // The service name is placed inside a SQL literal with single quotes doubled, the
                // same way as the other name lookups below. A parse failure here ends in the catch
                // with lookupsDone false, so the save stops with an error box.
                serviceId = int.Parse(DbModule.getSingleFieldT("services", "serviceId",
                    "serviceName='" + cmbService.Text.Replace("'", "''") + "'"));
                // On edit, the existing srId is found from the service and entry number, then the
                // collection source of that demand. srSourceId stays "0" on add; later that value
                // selects "Y" for @pAdd and prevents the collection delete.
                if (sender == btnEdit)
                {
                    strII = "serviceId=" + serviceId + " AND entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'";
                    srId = int.Parse(DbModule.getSingleFieldT("serviceRegister",
                        "srId", strII));
                    cmdR.CommandText = "get_crId_on_demand_typeId_refId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pTypeId", System.Data.SqlDbType.SmallInt).Value = serviceId;
                    cmdR.Parameters.Add("@pRefId", System.Data.SqlDbType.Int).Value = srId;
                    srSourceId = cmdR.ExecuteScalar().ToString();
                }
                // From here on, a failed lookup is ignored by the catch, so empId or pId simply
                // stay 0. The checks after the try, and the temporary-doctor insert for external
                // entries, then decide what a zero means.
                lookupsDone = true;
                // The doctor "SELF" keeps empId at 0 and is never looked up.
                if (!cmbDoctor.Text.Equals("SELF"))
                    empId = int.Parse(DbModule.getSingleFieldT("employees", "employeeId",
                        "employee='" + cmbDoctor.Text.Replace("'", "''") + "'"));
                // The patient id is fetched only when lblPatient shows more than two characters.
                // clearControls empties that label, so a cleared form leaves pId at 0.
                if (lblPatient.Text.Length > 2)
                    pId = int.Parse(DbModule.getSingleFieldT("patients", "patientId",
                        "patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
            }
            catch (Exception ex)
            {
                if (!lookupsDone)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Incorrect Entries!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // With pId 0, for a new external patient, this reads no existing patient. The value is
            // sent with the service register and also chooses the fee column in fillGrid.
            patientType = DbModule.getSingleFieldT("patients", "patientType",
                "patientId=" + pId);

            // A missing patient is accepted only for external entries, which create the patient
            // inside the transaction. An edit must have found its service register row.
            if ((pId == 0 && !external) || (sender == btnEdit && srId == 0))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Patient No/Ref No..",
                    "Incorrect Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (markedRows == 0)
            {
                System.Windows.Forms.MessageBox.Show("No item in the Sub-service Cart.. [Put Y against S#, only Y cases Recorded]",
                    "Empty Sub-service Cart!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The date-of-birth check applies only to external entries, the only case where a
            // patient row is written from this form.
            if (CModule.systemDate.CompareTo(dtpDOB.Value) < 0 && external)
            {
                System.Windows.Forms.MessageBox.Show("Not a valid Age..",
                        "DoB? " + dtpDOB.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // AppSettings returns null for a missing key, so "pymtAlertInCheckup" must be present
            // or Equals throws. When the balance is larger than the amount paid, this box replaces
            // the generic confirmation, which is why askB4SavingHp is cleared first.
            if (System.Configuration.ConfigurationManager.AppSettings["pymtAlertInCheckup"].Equals("1") &&
                float.Parse(txtBalance.Text) > float.Parse(txtPaid.Text))
            {
                askB4SavingHp = false;
                if (System.Windows.Forms.MessageBox.Show("Payable Amount:" + DbModule.gCurrency + " " + txtBalance.Text +
              "   Amount Paid:" + DbModule.gCurrency + " " + txtPaid.Text,
              "Continue??", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            if (askB4SavingHp)
            {
                if (System.Windows.Forms.MessageBox.Show("Continue with Saving?",
            cmbService.Text + " Details", MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            // The similar-entries question is asked only for new entries; an answer of "N" cancels
            // the save.
            if (sender == btnAdd &&
                continueWithSimilarEntries(similarRefId, pId) == "N")
                return;

            // ix counts attempts from 1 to 3, and lmy_epsilon becomes true only when every write
            // in an attempt has run. Either condition ends the loop.
            int ix = 1;
            System.Data.SqlClient.SqlTransaction tr;

            bool lmy_epsilon = false;
            // lookedUpEmpId keeps the doctor id from the lookup, so a rolled-back attempt that
            // inserted a temporary doctor can go back to the pre-transaction value.
            int lookedUpEmpId = empId;

            while (ix <= 3 && !lmy_epsilon)
            {
                // The patient number for a new external patient and the auto entry number are
                // fetched again on each add attempt, so a retry uses whatever the counters return
                // at that moment.
                if (sender == btnAdd)
                {
                    if (pId == 0 && external)
                        txtPatientNo.Text = DbModule.getEntryNo("uRpatientNo",
                            DbModule.loginLocationId);
                    if (chkAuto.Checked)
                        txtEntryNo.Text = DbModule2.getEntryNoFromServices(cmbService.Text);
                }
                // The transaction is opened on DbModule.con and only cmdW is enlisted, so all
                // writes below commit or roll back together.
                tr = DbModule.con.BeginTransaction();
                cmdW.Transaction = tr;
                try
                {

                    if (external)
                    {
                        // A doctor name that was typed but not found (empId still 0) is inserted
                        // as a temporary doctor. The returned id is used for the patient and the
                        // service register.
                        if (empId == 0 && !cmbDoctor.Text.Equals("SELF"))
                        {
                            cmdW.CommandText = "add_tempDoctors";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pDoctor", System.Data.SqlDbType.VarChar).Value =
                                cmbDoctor.Text;
                            cmdW.Parameters.Add("@pPhone", System.Data.SqlDbType.VarChar, 40).Value =
                                "NA";
                            empId = int.Parse(cmdW.ExecuteScalar().ToString());
                        }
                        // A new patient is written only for external entries without an existing
                        // patient; pId 0 is sent as @pPatientId. addedByAdd records that pId came
                        // from this transaction, so a rollback can reset it.
                        if (pId == 0 && external)
                        {
                            cmdW.CommandText = "add_Edit_Patients_from_Lab";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = pId;
                            cmdW.Parameters.Add("@pRegDate", System.Data.SqlDbType.SmallDateTime).Value =
                                dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pRegTime", System.Data.SqlDbType.VarChar, 5).Value =
                                dtpTime.Text;
                            cmdW.Parameters.Add("@pPhoneNo", System.Data.SqlDbType.VarChar, 30).Value =
                                txtPhoneNo.Text == "" ? "NA" : txtPhoneNo.Text;
                            cmdW.Parameters.Add("@pPatientNo", System.Data.SqlDbType.VarChar, 25).Value =
                                txtPatientNo.Text.Trim();
                            cmdW.Parameters.Add("@pPatient", System.Data.SqlDbType.VarChar).Value =
                                txtPatient.Text;
                            cmdW.Parameters.Add("@pDob", System.Data.SqlDbType.SmallDateTime).Value =
                                dtpDOB.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pSex", System.Data.SqlDbType.VarChar, 1).Value =
                                txtGender.Text == "" ? "F" : txtGender.Text;
                            cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = empId;
                            cmdW.Parameters.Add("@pUserId", System.Data.SqlDbType.SmallInt).Value =
                                DbModule.loginUserId;
                            pId = int.Parse(cmdW.ExecuteScalar().ToString());
                            addedByAdd = true;
                        }
                    } //end of external

                    // srId is 0 on add and the looked-up id on edit. The procedure returns the id
                    // it used, and that id keys every row written after it.
                    cmdW.CommandText = "add_edit_serviceRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrId", System.Data.SqlDbType.Int).Value = srId;
                    cmdW.Parameters.Add("@pDoctorId", System.Data.SqlDbType.SmallInt).Value = empId;
                    cmdW.Parameters.Add("@pAdvice", System.Data.SqlDbType.VarChar).Value = txtServiceAdvice.Text.Equals("") ? "NA" : txtServiceAdvice.Text;
                    cmdW.Parameters.Add("@pResult", System.Data.SqlDbType.VarChar).Value = txtResult.Text.Equals("") ? "NA" : txtResult.Text;
                    cmdW.Parameters.Add("@pRemarks", System.Data.SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                    cmdW.Parameters.Add("@pCyUserId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pSrDate", System.Data.SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pSrTime", System.Data.SqlDbType.VarChar, 5).Value = dtpTime.Text;
                    cmdW.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pPatientType", System.Data.SqlDbType.Char).Value = patientType;
                    cmdW.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = pId;
                    cmdW.Parameters.Add("@pServiceName", System.Data.SqlDbType.VarChar).Value = cmbService.Text;
                    srId = int.Parse(cmdW.ExecuteScalar().ToString());

                    // The six parameters are created once and refilled for each row by position (0
                    // = srId, 1 = ssId … 5 = rate). Their Add order must match the indexes used
                    // inside the loop.
                    cmdW.CommandText = "add_serviceSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrId", System.Data.SqlDbType.Int).Value = srId;
                    cmdW.Parameters.Add("@pSsId", System.Data.SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pAdvise", System.Data.SqlDbType.VarChar, 200);
                    cmdW.Parameters.Add("@pResult", System.Data.SqlDbType.VarChar, 200);
                    cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float);
                    cmdW.Parameters.Add("@pcAmountRate", System.Data.SqlDbType.VarChar);
                    for (c = 0; c < (g1.Rows.Count - 1); c++)
                    {
                        dr = g1.Rows[c];
                        // Only rows with a name and a "Y" mark are written. Unlike the counting
                        // loop, cell 2 is not checked for null, so a null cell here throws and
                        // rolls back the attempt.
                        if (!dr.Cells[3].Value.ToString().Equals("")
                            && dr.Cells[2].Value.ToString().Equals("Y"))
                        {
                            // An empty id cell falls back to the row's position. For example, the
                            // third row (c = 2) sends "3" as @pSsId. Empty amount and rate cells
                            // are sent as "0".
                            cmdW.Parameters[1].Value = dr.Cells[0].Value.ToString().Equals("") ?
                                ((c + 1)).ToString() : dr.Cells[0].Value.ToString();
                            cmdW.Parameters[2].Value =
                              dr.Cells[4].Value.ToString().Equals("") ? "NA" : dr.Cells[4].Value.ToString();
                            cmdW.Parameters[3].Value =
                                dr.Cells[5].Value.ToString().Equals("") ? "NA" : dr.Cells[5].Value.ToString();
                            cmdW.Parameters[4].Value = dr.Cells[6].Value.ToString().Equals("") ?
                                "0" : dr.Cells[6].Value.ToString();
                            cmdW.Parameters[5].Value = dr.Cells[7].Value.ToString().Equals("") ?
                               "0" : dr.Cells[7].Value.ToString();
                            cmdW.ExecuteNonQuery();
                        }
                    }

                    // Runs for every save, with the service register id and the logged-in user.
                    cmdW.CommandText = "update_serviceimages";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrId", System.Data.SqlDbType.Int).Value = srId;
                    cmdW.Parameters.Add("@pLoginuserId", System.Data.SqlDbType.SmallInt).Value =
                       DbModule.loginUserId;
                    cmdW.ExecuteNonQuery();

                    // When printed is non-zero, no demand, collection or journal record is added,
                    // changed or deleted.
                    if (printed == 0)
                    {
                        // On add, a demand is written only when the fee or insurance is non-zero;
                        // an edit always writes it. An empty insurance box counts as 0, but txtFee
                        // must parse. If nothing is written, drId stays 0 and the collection row
                        // below gets 0.
                        if ((sender == btnAdd && (float.Parse(txtFee.Text) != 0 ||
                            float.Parse(txtInsurance.Text.Equals("") ? "0" : txtInsurance.Text) != 0))
                            || sender == btnEdit)
                        {
                            cmdW.CommandText = "add_edit_delete_demandRegister";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = pId;
                            cmdW.Parameters.Add("@pDemandDate", System.Data.SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float).Value = txtFee.Text.Equals("") ? "0" : txtFee.Text;
                            cmdW.Parameters.Add("@pParticulars", System.Data.SqlDbType.VarChar).Value = cmbService.Text + " No:" + txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pDiscount", System.Data.SqlDbType.Float).Value = txtDiscount.Text.Equals("") ? "0" : txtDiscount.Text;
                            cmdW.Parameters.Add("@pCamount", System.Data.SqlDbType.Float).Value = txtInsurance.Text.Equals("") ? "0" : txtInsurance.Text;
                            cmdW.Parameters.Add("@pCardNo", System.Data.SqlDbType.VarChar).Value = cmbCardNo.Text.Equals("") ? "-Select One-" : cmbCardNo.Text;
                            cmdW.Parameters.Add("@pTypeId", System.Data.SqlDbType.SmallInt).Value = serviceId;
                            cmdW.Parameters.Add("@pRefId", System.Data.SqlDbType.Int).Value = srId;
                            cmdW.Parameters.Add("@pCamountRate", System.Data.SqlDbType.VarChar).Value = txtCoverageRate.Text.Equals("") ? "0" : txtCoverageRate.Text.ToString();
                            cmdW.Parameters.Add("@pDemandTime", System.Data.SqlDbType.Float).Value = CModule.getNow();
                            drId = int.Parse(cmdW.ExecuteScalar().ToString());
                        }

                        // An edit always enters this block, so that a payment cleared to 0 can
                        // remove the earlier collection in the else branch.
                        if ((sender == btnAdd && float.Parse(txtPaid.Text) != 0) ||
                            sender == btnEdit)
                        {
                            if (float.Parse(txtPaid.Text) != 0)
                            {
                                // srSourceId is "0" on add and the existing source on edit. The
                                // returned crSourceId keys both the collection row and the journal
                                // entry.
                                cmdW.CommandText = "add_edit_sources";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = srSourceId;
                                cmdW.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = "Patient#:" + txtPatientNo.Text.Trim() + ", " + cmbService.Text + " No:" + txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime).Value = dtpCollectionDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                crSourceId = cmdW.ExecuteScalar().ToString();

                                cmdW.CommandText = "add_edit_collectionRegister";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pCrId", System.Data.SqlDbType.Int).Value = crSourceId;
                                cmdW.Parameters.Add("@pDrId", System.Data.SqlDbType.Int).Value = drId;
                                cmdW.Parameters.Add("@pCollectionDate", System.Data.SqlDbType.SmallDateTime).Value = dtpCollectionDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int).Value = pId;
                                cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float).Value = txtPaid.Text.Equals("") ? "0" : txtPaid.Text;
                                cmdW.Parameters.Add("@pParticulars", System.Data.SqlDbType.VarChar).Value = cmbService.Text + " No:" + txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pModeId", System.Data.SqlDbType.SmallInt).Value = "1";
                                cmdW.Parameters.Add("@pLmyUserId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLmyDateId", System.Data.SqlDbType.Int).Value = lmyDate;
                                cmdW.Parameters.Add("@pCollectionTime", System.Data.SqlDbType.Float).Value = CModule.getNow();
                                cmdW.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pTypeId", System.Data.SqlDbType.SmallInt).Value = serviceId;
                                // "Y" marks a collection that had no earlier source, which is
                                // every add and any edit of an entry without a prior payment.
                                cmdW.Parameters.Add("@pAdd", System.Data.SqlDbType.Char).Value = srSourceId.Equals("0") ? "Y" : "N";
                                cmdW.ExecuteNonQuery();

                                // The debit and other account are fixed at 1 and the credit goes
                                // to inIrId. The amount is the same paid value as in the
                                // collection row.
                                cmdW.CommandText = "add_edit_journal";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pDebitAccId", System.Data.SqlDbType.Int).Value = 1;
                                cmdW.Parameters.Add("@pCreditAccId", System.Data.SqlDbType.Int).Value = inIrId;
                                cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = crSourceId;
                                cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float).Value = txtPaid.Text.Equals("") ? "0" : txtPaid.Text;
                                cmdW.Parameters.Add("@pSlNo", System.Data.SqlDbType.Int).Value = scId + 2;
                                cmdW.Parameters.Add("@pUsarId", System.Data.SqlDbType.Int).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.Parameters.Add("@pOtherAccId", System.Data.SqlDbType.Int).Value = 1;
                                cmdW.Parameters.Add("@pLmyDateId", System.Data.SqlDbType.Int).Value = lmyDate;
                                cmdW.ExecuteNonQuery();
                            }
                            else if (sender == btnEdit && !srSourceId.Equals("0"))
                            {
                                // An edit with the payment set to 0 removes the collection that
                                // was found for this entry before the save.
                                cmdW.CommandText = "delete_collection_register_on_crId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pCrId", System.Data.SqlDbType.Int).Value = srSourceId;
                                cmdW.ExecuteNonQuery();
                            }
                        }
                    }
                    // Only when this attempt created the patient is the location's "uRpatientNo"
                    // counter set to the number just used.
                    if (addedByAdd && external)
                    {
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar, 25).Value =
                            "uRpatientNo";
                        cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value =
                            DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pEntryValue", System.Data.SqlDbType.VarChar, 25).Value =
                            txtPatientNo.Text.Trim();
                        cmdW.ExecuteNonQuery();
                    }

                    // The service's entry-number counter is updated only for new entries with
                    // automatic numbering, so a manual number leaves the counter unchanged.
                    if (sender == btnAdd && chkAuto.Checked)
                    {
                        cmdW.CommandText = "update_entryNo_on_serviceName";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pServiceName", System.Data.SqlDbType.VarChar).Value =
                            cmbService.Text;
                        cmdW.Parameters.Add("@pEntryValue", System.Data.SqlDbType.VarChar, 40).Value =
                            txtEntryNo.Text.Trim();
                        cmdW.ExecuteNonQuery();
                    }

                    // requestId is set to 0 by clearControls. The procedure runs on every save,
                    // whatever its value.
                    cmdW.CommandText = "update_serviceRequest_on_RequestId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pRequestId", System.Data.SqlDbType.Int).Value = requestId;
                    cmdW.ExecuteNonQuery();

                    // Reached only when no step above threw; the commit below depends on it.
                    lmy_epsilon = true;
                }
                catch (Exception ex)
                {
                    lmy_epsilon = false;
                    // The text of the whole exception is searched. The "primary_ServiceRegister"
                    // name is tested first, so any other primary-key violation shows the
                    // duplicate-patient message.
                    if (ex.ToString().Contains("primary_ServiceRegister"))
                    {
                        strII = "Duplicate Entry#:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        // Answering No sets ix to 3; the ix++ in the rollback branch then makes it
                        // 4 and the loop ends. Answering Yes leaves room for another attempt with
                        // a freshly fetched entry number.
                        if (System.Windows.Forms.MessageBox.Show(strII + "\nContinue to Save?", "Duplicate Entry No!",
            MessageBoxButtons.YesNo,
        MessageBoxIcon.Question) == DialogResult.No)
                            ix = 3; //exit 
                    }
                    else if (ex.ToString().Contains("PRIMARY KEY"))
                    {
                        System.Windows.Forms.MessageBox.Show("A Patient with same Name, Age & Gaurdian Exists [Solution: Change atleast one letter in Name/Gaurdian] ",
                            "Duplicate Patient Details!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }
                // Printing runs before clearControls, while the form still holds the saved values;
                // btnDosPrintBill.Visible picks which print handler runs.
                if (lmy_epsilon)
                {
                    tr.Commit();
                    System.Windows.Forms.MessageBox.Show("OK..");
                    if (chkServicesPrintContinously.Checked)
                    {
                        if (btnDosPrintBill.Visible)
                            btnPrintBillDos_Click(sender, e);
                        else
                            btnPrintBillWin_Click(sender, e);
                    }
                    clearControls(true, true, true, true, true, true);
                }
                else
                {
                    // The ids created in the failed transaction are undone: empId returns to the
                    // looked-up value, a patient id created here goes back to 0, and on add srId
                    // returns to 0. An edit keeps its looked-up srId. After three failures ix is 4
                    // and nothing is saved.
                    tr.Rollback();
                    ix++;
                    empId = lookedUpEmpId;
                    if (addedByAdd) { pId = 0; addedByAdd = false; }
                    if (sender == btnAdd) srId = 0;
                    drId = 0;
                    if (!refreshPatientListLabMints.Equals("0")) //start timer
                        timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Unless Tag contains "search", blanks the text of chosen toolStrip1 items on the parent
        /// MainForm, then closes the form. Any exception in either step, such as a missing parent
        /// or a null Tag, is ignored.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.Tag.ToString().Contains("search"))
                {
  
                    // Items 4, 11, 14 and any item after 15 keep their text.
                    for (int i = 0; i < ((MainForm)this.ParentForm).toolStrip1.Items.Count; i++)
                    {
                        if (i == 0 || i == 1 || i == 2 || i == 3 || i == 5 || i == 6 ||
                            i == 7 || i == 8 || i == 9 || i == 10 || i == 12 || i == 13 ||
                            i == 15)
                            ((MainForm)this.ParentForm).toolStrip1.Items[i].Text = "";
                    }
                }
            }
            catch (Exception) { }
            try
            {
                this.Close();
            }
            catch (Exception) { }
        }

        //-----------------------------------------------
        private void fillGrid()
        {
            // Fills the rows of g1 with the sub-services of the selected service; with the
            // placeholder "-Select One-" nothing is loaded. Rows are written in place from index 0
            // and none are added, so g1 must already hold enough rows, and rows after the last one
            // written keep their old values.
            SqlDataAdapter adapter = new SqlDataAdapter();
            System.Data.SqlClient.SqlDataReader rdr = null;
            string[] strTemp = null;
            int i = -1;
            bool blU = false;
            int j = 0;
            System.Windows.Forms.DataGridViewRow dr;

            // The cell is split on ';' and the match loop starts at index 1, so the first piece
            // never matches. For example, "A;B;C" marks only B and C.
            if (patientListActive)
                strTemp = g2.CurrentRow.Cells[5].Value.ToString().Split(';');
            if (!cmbService.Text.Equals("-Select One-"))
            {
                try
                {

                    cmdR.CommandText = "select_subServices_on_service";
                    cmdR.Parameters.Clear();

                    cmdR.Parameters.Add("@pServiceName", System.Data.SqlDbType.VarChar).Value =
                        cmbService.Text;
                    rdr = cmdR.ExecuteReader();
                    while (rdr.Read())
                    {
                        blU = false;
                        // With the patient list active, only sub-services named in that list get a
                        // row, and each one is marked "Y". Otherwise every sub-service gets a row
                        // with an empty mark.
                        if (patientListActive)
                        {
                            for (j = 1; j < strTemp.Length; j++)
                            {
                                if (rdr["ssName"].ToString() == strTemp[j])
                                {
                                    blU = true;
                                    break;
                                }
                            }
                        }
                        if (!patientListActive || blU)
                        {
                            i += 1;
                            dr = g1.Rows[i];
                            dr.Cells[2].Value = blU ? "Y" : "";
                            dr.Cells[1].Value = (i + 1).ToString();
                            dr.Cells[0].Value = rdr["ssId"].ToString();
                            dr.Cells[3].Value = rdr["ssName"].ToString();
                            dr.Cells[7].Value = rdr["cAmountRate"].ToString();

                            // The fee is read from ipFee only when patientType is "I", and from
                            // opFee for any other value, including an empty one. It is formatted
                            // with fmtStr.
                            if (patientType != "I")
                                dr.Cells[6].Value =
                                    string.Format(fmtStr, float.Parse(rdr["opFee"].ToString()));
                            else
                                dr.Cells[6].Value =
                                    string.Format(fmtStr, float.Parse(rdr["ipFee"].ToString()));
                        }
                    }
                    rdr.Close();

                    // The first row marked "Y" becomes the current cell, and a click on its column
                    // 2 is raised by calling g1_CellClick directly.
                    for (i = 0; i < (g1.RowCount - 1); i++)
                    {
                        dr = g1.Rows[i];
                        if (dr.Cells[2].Value != null && dr.Cells[2].Value.ToString().Equals("Y"))
                        { g1.CurrentCell = g1.Rows[i].Cells[2];
                        g1_CellClick(g1, new System.Windows.Forms.DataGridViewCellEventArgs(2, i));
                            break;
                        }
                    }

                    // Column 0 holds the sub-service id, which the save reads even though the
                    // column is hidden. findTotals runs only after all rows are filled.
                    g1.Columns[0].Visible = false;
                    findTotals(true);
                }
                catch (Exception ev)
                {
                    // The reader is closed on error because the connection allows only one open
                    // reader, and cmdR is used again by later commands.
                    if (rdr != null && !rdr.IsClosed)
                        rdr.Close();
                    MessageBox.Show(ev.Message.ToString());
                }
            }
        }

        //----------------////////////////--------------
        private void clearControls(bool patientDetails, bool serviceDetails, bool clearGrid, bool newEntryNo,
            bool resetButton, bool resetPatientList)
        {
            // Each flag selects one group to reset, and clickedId goes back to 0 whatever the
            // flags are. Any exception is ignored, so a failure leaves the remaining groups as
            // they were.
            clickedId = 0; //null value
            System.Windows.Forms.DataGridViewRow dr;
            SqlDataAdapter adapter = new SqlDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            string strSrc = "";
            try
            {
                if (patientDetails)
                {
                    lblPatient.Text = "";
                    lblCategory.Text = "";
                    lblDob.Text = "";
                    lblGender.Text = "";
                    lblGuardian.Text = "";
                    lblWeight.Text = "";
                    lblAdmittedDate.Text = "";
                    lblStatus.Text = "";
                
                }

                if (serviceDetails)
                {
                    cmbDoctor.Text = "SELF";
                    txtPaid.Text = "0.00";
                    txtFee.Text = "0.00";
                    txtIns.Text = "0.00";
                    txtBalance.Text = "0.00";
                    txtDiscount.Text = "0.00";
                    txtCoverageRate.Text = "0.00";
                    txtServiceAdvice.Text = "";
                    txtRemarks.Text = "";
                    txtResult.Text = "";
                    txtInsurance.Text = "";
                }
                if (clearGrid)
                {
                    // Cells are set to "" rather than null, so the save's counting loop reads
                    // these rows and stops at the first empty name. The last row is not touched.
                    for (int i = 0; i < (g1.RowCount - 1); i++)
                    {
                        dr = g1.Rows[i];
                        for (int j = 0; j < g1.ColumnCount; j++)
                            dr.Cells[j].Value = "";
                    }
                }

                // A new entry number is drawn only when a real service is selected.
                if (newEntryNo && !cmbService.Text.Equals("-Select One-"))
                    txtEntryNo.Text = DbModule2.getEntryNoFromServices(cmbService.Text);

                // true puts the form in add mode; false enables edit, remove and every print
                // button, for a loaded entry.
                if (resetButton)
                {
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    btnDosPrintBill.Enabled = false;
                    btnWinPrintBill.Enabled = false;
                    btnWinPrintReport.Enabled = false;
                    btnPdfPrintReport.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    btnDosPrintBill.Enabled = true;
                    btnWinPrintBill.Enabled = true;
                    btnWinPrintReport.Enabled = true;
                    btnPdfPrintReport.Enabled = true;
                }
                // The request type comes from words in Tag; a Tag with none of them sends an empty
                // string as @pType.
                if (this.Tag.ToString().Contains("Radio"))
                    strSrc = "RADIOLOGY";
                else if (this.Tag.ToString().Contains("Minor"))
                    strSrc = "MINOR PROCEDURES";
                else if (this.Tag.ToString().Contains("Others"))
                    strSrc = "OTHER TESTS";

                // The request list in g2 is reloaded for the system date, and requestId is reset
                // so a later save does not reuse the previous request.
                if (resetPatientList)
                {
                    cmdR.CommandText = "select_serviceRequest_details_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", System.Data.SqlDbType.VarChar).Value =
                        strSrc;
                    cmdR.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime).Value =
                        CModule.systemDate.ToLongDateString();
                    adapter.SelectCommand = cmdR;

                    adapter.Fill(ds);

                    g2.DataSource = ds.Tables[0];
                    requestId = 0;

                }
                // Patient-number entry is enabled again on every call.
                txtPatientNo.Enabled = true;
            }
            catch (Exception) { }
        }

    }
}
