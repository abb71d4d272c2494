/*
 * Validates and saves a room and bed allotment for a patient, and also handles the form's clear,
 * close, patient-number keystroke and visual room-picker events. btAdd_Click serves both the add
 * and edit buttons and tells them apart by sender. It first runs form checks, then reads ids and
 * checks for overlapping bed occupancy through cmdR, outside any transaction. It then writes the
 * IP register, bed state, bed register, demand, collection and journal rows through cmdW inside
 * one transaction per attempt, with up to three attempts. Form fields such as clickedId, printed,
 * requestId and askB4SavingHp decide which of those writes happen.
 */
namespace Welsaren
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Configuration;

    using System.Data.SqlClient;
    using System.Windows.Forms;


    #endregion Using Directives

	public partial class RoomAllotment : Form
    {
        #region Private Methods
        /// <summary>
        /// Shared click handler for btnAdd and btnEdit. The add-only and edit-only steps test
        /// sender against those two buttons, so any other sender runs only the common steps. Every
        /// validation failure returns before a transaction is opened, and database writes happen
        /// only in the retry loop at the end.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // Ids gathered in the read phase and carried into the write phase. A value still 0
            // means not found or not applicable; for example, ipId stays 0 for a patient who is
            // not currently admitted.
            int patientId = 0, demandId = 0, MPStatus = 0, brId = 0, patientStatus = 0, ipId = 0;
            int SlNo = 0, ipVSemp = 0;
            float LastVactedT = 0f, nextAllottedT = 0f;
            bool WasPatient = false;
            SqlDataReader dR;
            DataGridViewRow dr=null;
            // Both default to "Y". woborandload changes only on an add when g1 has more than one
            // row, so otherwise the bed register option later resolves to "U".
            string roomtreatment = "Y", woborandload = "Y";

            // clickEntry is replaced only on edit, by the collection id tied to this room demand.
            // While it stays "0", the collection write is an add and no existing collection is
            // deleted.
            string sIpId = "0", srcId = "0", clickEntry = "0";
            // addEdit is used twice: by the date check below and as the @pLmyDateId value on every
            // register written. It is therefore read before anything else.
            string addEdit = CModule.dateTimeId();
            // IpId holds the bed number text and is sent as @pBedNo, while the IP register id is
            // kept in ipId.
            string DocId = "0",IpId="0";
            string errors = "";
            #region CheckDBSystemDate
            // The timer stays off for the whole save. It is switched back on only after a
            // successful commit, so any early return leaves it off.
            timer1.Enabled = false;
            if (addEdit.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion CheckDBSystemDate
            #region Checks Before Saving

            #region Checks for IP Status-Treatment-RoomNo

            try
            {
                // If this lookup throws, the exception is swallowed and roomtreatment keeps its
                // default "Y". That sends the status check into the Admitted-XX branch.
                roomtreatment = DbModule.getSingleFieldT("roomcategories", "treatment", "category='" + this.cmbRoomCategory.Text.Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
            }
            // A non-treatment category ("N") accepts only the exact status Admitted. Any other
            // category needs one of the C/W, ICU, L/R, O/W or V/R admitted statuses; three of
            // these are matched with Contains, so longer texts that include them also pass.
            if (roomtreatment.Equals("N"))
            {
                if (!cmbStatus.Text.Equals("Admitted"))
                {
                    MessageBox.Show("[Solution] Here, Select Admitted only.", "Incorrect " + lblStatus.Text + "!", MessageBoxButtons.OK,
             MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (!cmbStatus.Text.Contains("Admitted-C/W") && !cmbStatus.Text.Equals("Admitted-ICU") && 
                    !cmbStatus.Text.Contains("Admitted-L/R") && !cmbStatus.Text.Equals("Admitted-O/W") &&!cmbStatus.Text.Contains("Admitted-V/R"))
                {
                    MessageBox.Show("[Solution] Here, Select Admitted-XX only.  Eg., Admitted-ICU, Admitted-LR [but Not Admitted-NRA]", "Incorrect " +
                        lblStatus.Text + "!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion Checks for IP Status-Treatment-RoomNo

            // The typed number must equal oldPatientNo exactly, so any change to the box after
            // that value was set fails this check.
            if (!txtPatientNo.Text.Equals(oldPatientNo))
            {
                MessageBox.Show("Invalid Patient Details [Click Search..]");
                return;
            }
            // The bed combo is compulsory only while it is enabled. A disabled bed combo means bed
            // number 1 later on.
            if (txtPatientNo.Text.Equals("") || cmbRoomNo.Text.Equals("-Select One-") || cmbBlock.Text.Equals("-Select One-") || cmbRoomCategory.Text.Equals("-Select One-") || (cmbBedNo.Enabled && cmbBedNo.Text.Equals("-Select One-")))
            {
                MessageBox.Show("Patient No/Room Details Missing..", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            float paidNow = 0f;
            // The question is asked only when txtPaid parses to a positive amount and the two
            // pickers show different dates. Text that fails to parse skips the question.
            if (!dtpCollectionDate.Text.Equals(dtpBookingDate.Text) && float.TryParse(txtPaid.Text, out paidNow) && paidNow > 0)
            {
                if (MessageBox.Show("Different Booking & Payment Dates. Continue?", txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            // Bed number "0" is refused here. The same derivation is repeated inside the
            // read-phase try block.
            IpId = cmbBedNo.Enabled ? cmbBedNo.Text : "1";
            if (IpId.Equals("0"))
            {
                MessageBox.Show("Incorrect Bed number", "Check Bed Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Runs only when the pymtAlertInRoomAllot setting is "1". Both boxes are parsed as
            // floats; for example, a balance of 500 with 200 paid raises the prompt, while 500
            // paid does not.
            if (ConfigurationManager.AppSettings["pymtAlertInRoomAllot"].Equals("1"))
            {
                if (float.Parse(txtBalance.Text) > float.Parse(txtPaid.Text))
                {
                    // askB4SavingHp is cleared before asking, so the general confirmation below is
                    // not shown a second time. It goes back to true only when the user declines,
                    // so after a Yes it stays false.
                    askB4SavingHp = false;
                    if(MessageBox.Show("Payable Amount:"+DbModule.gCurrency+" " + txtBalance.Text + ",  Amount Paid:" + DbModule.gCurrency+" " + txtPaid.Text, "Continue??",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        askB4SavingHp = true;
                        return;
                    }
                }
            }
            if (askB4SavingHp)
            {
                if (MessageBox.Show("Continue with Saving?", "Room Allotment",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            #endregion Checks before Saving

            #region Get Ids Before Save-Update
            try
            {
                // The doctor combo's selected item is cast to DataItem. With nothing selected,
                // reading idField throws, and the catch at the end of this block shows the message
                // and stops the save.
                DataItem selectedCity = (DataItem)cmbDoctor.SelectedItem;
                DocId = selectedCity.idField.ToString();
                #region Validate Patient No
                // If the patient label is two characters or fewer, patientId stays 0, and the check
                // after the IP lookup rejects the save.
                if (lblPatient.Text.Length > 2)
                {
                    // Single quotes are doubled before the number goes into the filter text, the
                    // same escaping used for the room category lookup. The result must parse as an
                    // int.
                    patientId = int.Parse(DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + this.txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
                }
                #endregion Validate Patient No
                IpId = cmbBedNo.Enabled ? cmbBedNo.Text : "1";

                TimeSpan DifferTS = dtpFromDate.Value - dtpToDate.Value;
                int DiffDays = 0;
                // Add mode refuses a second active allotment of the same treatment kind and
                // refuses a bed that is still occupied at the requested start. It also reads
                // whether staff assignments already exist for the patient.
                if (sender == btnAdd)
                {
                    roomtreatment = DbModule.getSingleFieldT("roomcategories", "treatment", "category='" + this.cmbRoomCategory.Text.Replace("'", "''") + "'");
                    // The loop stops before the last grid row, at RowCount - 1. A row whose tm
                    // cell equals this room's treatment flag and whose vd cell is "N" blocks the
                    // add.
                    if (g1.RowCount > 1)
                    {
                        woborandload = roomtreatment;
                        for (int ri = 0; ri < g1.RowCount - 1; ri++)
                        {
                            dr = g1.Rows[ri];
                            if (dr.Cells[tm].Value.ToString().Equals(woborandload) && dr.Cells[vd].Value.ToString().Equals("N"))
                            {
                                errors = (woborandload.Equals("Y") ? "Treatment" : "Non-Treatment") + " Room/Bed Already alloted to this patient. [To check this Run IP Register, type Patient# & Search, see Occupied in RED Color]";
                                MessageBox.Show(errors, "[New Allotment] before Vacating!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    // cmdR is not enlisted in the write transaction, so these checks read data as
                    // it stands before anything is written.
                    cmdR.CommandText = "get_last_vacated_date_time_on_block_roomNo_bedNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = this.cmbBlock.Text;
                    cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text;
                    cmdR.Parameters.Add("@pBedNo", SqlDbType.Int).Value = IpId;
                    dR = cmdR.ExecuteReader();
                    // When no row comes back, dtpLastVacatedDate keeps its current value and
                    // LastVactedT stays 0.
                    if (dR.Read())
                    {
                        this.dtpLastVacatedDate.Text = (dR["toDate"]).ToString();
                        LastVactedT = float.Parse(dR["toTime"].ToString());
                    }
                    // The reader must be closed before cmdR runs another command on the same
                    // connection.
                    dR.Close();
                    DifferTS = this.dtpLastVacatedDate.Value - this.dtpFromDate.Value;
                    DiffDays = DifferTS.Days;
                    // Days counts whole days and drops any fraction. For example, a bed last
                    // vacated on the 5th at 14 with a start on the 5th at 10 gives 0 days, and 14
                    // > 10, so the add is refused. A start on the 6th gives a negative day count
                    // and passes.
                    if (DiffDays > 0 || (DiffDays == 0 && LastVactedT > float.Parse(nudFromTime.Value.ToString())))
                    {
                        errors = "Room/Bed " + this.cmbRoomNo.Text + "-" + IpId + " alloted upto " + this.dtpLastVacatedDate.Value.ToLongDateString() + " at " + LastVactedT + " hours to another Patient";
                        MessageBox.Show(errors, "[Allotment From] before Vacating!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The scalar result is kept in ipVSemp. When it is 0, the write phase copies
                    // staff and day-plan entries from the patient's previous entry.
                    cmdR.CommandText = "check_patient_in_ipPatientVsEmployees";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    ipVSemp = int.Parse(cmdR.ExecuteScalar().ToString());
                }
                else if (sender == btnEdit)
                {
                    // Edit mode looks up the next allotment for the bed register row clickedId, so
                    // the edited stay cannot run into it.
                    cmdR.CommandText = "get_next_alloted_date_time_of_bedNo_on_brId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBrId", SqlDbType.Int).Value = clickedId;
                    dR = cmdR.ExecuteReader();
                    // nextFound records whether a later allotment was returned. The hour
                    // comparison below requires it, while the day comparison uses whatever
                    // dtpNextAllottedDate holds.
                    bool nextFound = dR.Read();
                    if (nextFound)
                    {
                        this.dtpNextAllottedDate.Text = (dR["fromDate"]).ToString();
                        nextAllottedT = float.Parse(dR["fromTime"].ToString());
                    }
                    dR.Close();
                    // clickEntry receives the collection id for this room demand. It later decides
                    // between updating and deleting the collection.
                    cmdR.CommandText = "get_crId_on_demand_typeId_refId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.room;
                    cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = clickedId;
                    clickEntry = cmdR.ExecuteScalar().ToString();
                    DifferTS = this.dtpToDate.Value - dtpNextAllottedDate.Value;
                    DiffDays = DifferTS.Days;
                    // A positive day difference always fails. On the same day, the end hour must
                    // not exceed the next start hour; for example, an end of 12 against a next
                    // start of 10 is refused.
                    if (DiffDays > 0 || (DiffDays == 0 && nextFound && float.Parse(nudToTime.Value.ToString()) > nextAllottedT))
                    {
                        errors = "Room/Bed Alloted to another Patient on " + this.dtpNextAllottedDate.Value.ToLongDateString() + " at " + nextAllottedT + " hours.";
                        MessageBox.Show(errors, "[Allotment To] Non-Vacant Time!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // patientStatus in the range [admitted, discharged) means currently admitted. That
                // decides whether an existing IP id is reused or a new admission is written.
                patientStatus = int.Parse(DbModule.getSingleFieldT("patients", "statusId", "patientId=" + patientId));
                // srcId is the account credited by the journal entry written when a payment is
                // saved.
                srcId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='mainIncAccId'");
                #region Get Slno
                // SlNo is read once, before the retry loop, for the collection date, and the
                // journal entry uses SlNo + 1.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpCollectionDate.Value.ToLongDateString();
                SlNo = int.Parse(cmdR.ExecuteScalar().ToString());
                #endregion Get Slno
                #region Gets ipId
                if (patientStatus >= (int)PatientStatus.admitted && patientStatus < (int)PatientStatus.discharged)
                {
                    // A currently admitted patient must supply an IP#, which is resolved to ipId.
                    // The result must parse as an int, otherwise the catch below shows the error.
                    if (!txtIpNo.Text.Equals(""))
                    {
                        cmdR.CommandText = "get_ipId_on_ipNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo.Text;
                        ipId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    else
                    {
                        errors = "Patient is Admitted, so Give current IP#, to Change Details..";
                        MessageBox.Show(errors, "IP# Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                #endregion Gets ipId
                // Last gate before writing. A patientId of 0, or an admitted patient whose IP#
                // resolved to 0, stops the save.
                if (patientId == 0 || ((patientStatus >= (int)PatientStatus.admitted && patientStatus < (int)PatientStatus.discharged) && ipId == 0))
                {
                    MessageBox.Show("Invalid Patient No/IP No..");
                    return;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the read phase, including parse failures and procedure errors,
                // ends the save with its message. Nothing has been written at this point.
                MessageBox.Show(ex.Message.ToString(), "Error occured!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion Get Ids Before Save-Update
            // MPStatus is fixed here and sent as @pFeestatus on the bed register row.
            MPStatus = 4;
            // add_edit_ipRegister overwrites ipId during an attempt, so each attempt restarts from
            // the value read before the loop. Without this, an id from a rolled-back attempt would
            // be reused.
            int ipIdBeforeSave = ipId;
            int attempt = 1;
            bool bSuccess = false;
            while (attempt <= 3 && bSuccess == false)
            {
                ipId = ipIdBeforeSave;
                // For a patient not currently admitted, a fresh IP number is drawn on every
                // attempt when chkAuto is checked. A number that clashed in a failed attempt is
                // therefore replaced before the retry.
                if (patientStatus < (int)PatientStatus.admitted || patientStatus >= (int)PatientStatus.discharged)
                {
                    if (this.chkAuto.Checked)
                    {
                        this.txtIpNo.Text = DbModule.getEntryNo("IPNo",DbModule.loginLocationId);
                    }
                }
                // One transaction per attempt covers every cmdW write below. It is committed or
                // rolled back after the try block, depending on bSuccess.
                SqlTransaction BlobTransaction = DbModule.con.BeginTransaction();
                cmdW.Transaction = BlobTransaction;

                try
                {
                    #region Updates ip_register
                    DateTime now = System.DateTime.Now;
                    // nowHour comes from a second clock read. It is used as the status time when
                    // the patient row only gets a status update.
                    int nowHour = int.Parse(System.DateTime.Now.Hour.ToString());
                    cmdW.CommandText = "add_edit_ipRegister";
                    cmdW.Parameters.Clear();
                    // ipId is the existing IP id for a currently admitted patient and 0 for anyone
                    // else.
                    cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                    cmdW.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = this.txtIpNo.Text;
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pAdmittedDate", SqlDbType.SmallDateTime).Value = dtpAdmissionDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pAdmittedTime", SqlDbType.Int).Value = this.nudAdmissionTime.Value;
                    cmdW.Parameters.Add("@pInDoctorId", SqlDbType.SmallInt).Value = DocId;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = this.cmbStatus.Text;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (this.txtRemarks.Text == "" ? "NA" : this.txtRemarks.Text);
                    cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = this.cmbCategory.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = addEdit;
                    // The returned id replaces ipId, so later steps use the row that was just
                    // added or edited.
                    ipId = int.Parse(cmdW.ExecuteScalar().ToString());
                    // Add mode marks the bed as not vacant. For a patient not currently admitted,
                    // it also switches the patient row to type "I" with the newly returned ipId.
                    if (sender == btnAdd)
                    {
                        cmdW.CommandText = "update_beds";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pBedNo", SqlDbType.Int).Value = IpId;
                        cmdW.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = this.cmbRoomNo.Text;
                        cmdW.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = this.cmbBlock.Text;
                        cmdW.Parameters.Add("@pVacant", SqlDbType.Char, 1).Value = "N";
                        cmdW.ExecuteNonQuery();
                        if (patientStatus < (int)PatientStatus.admitted || patientStatus >= (int)PatientStatus.discharged)
                        {
                            // The admission picker's date and hour are sent as the status date and
                            // time, not the current clock.
                            cmdW.CommandText = "update_Patients_on_admission_discharge_reRegister";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                            cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = this.cmbStatus.Text;
                            cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = this.dtpAdmissionDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pStatusTime", SqlDbType.VarChar, 5).Value = this.nudAdmissionTime.Value;
                            cmdW.Parameters.Add("@pPatientType", SqlDbType.Char, 1).Value = "I";
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pVacant", SqlDbType.Char).Value = "N";
                            cmdW.ExecuteNonQuery();
                            // WasPatient set to true means the full admission update ran, so the
                            // plain status update below is skipped.
                            WasPatient = true;

                            cmdW.CommandText = "update_admissionInstructionMaster_ipId_on_roomAllotment";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                            cmdW.ExecuteNonQuery();
                            #region Add PatientVsEmployees and DayPlan
                            // The copies run only when ipVSemp was 0 in the read phase. The second
                            // procedure reuses the @pPatientId parameter left on cmdW by the
                            // first, since the parameters are not cleared between them.
                            if (ipVSemp == 0)
                            {
                                cmdW.CommandText = "add_ipPatientVsEmployees_from_previous_entry";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                                cmdW.ExecuteNonQuery();

                                cmdW.CommandText = "add_dayPlanVsEmployees_from_previous_entry";
                                cmdW.ExecuteNonQuery();
                            }
                            #endregion Add PatientVsEmployees and DayPlan
                        }
                    }
                    // Covers edits, and adds for patients already admitted. Only the status, date
                    // and hour are updated, and they come from the current clock rather than the
                    // admission pickers.
                    if (!WasPatient)
                    {
                        cmdW.CommandText = "update_Patients_status";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = this.cmbStatus.Text;
                        cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = now.ToLongDateString();
                        cmdW.Parameters.Add("@pStatusTime", SqlDbType.VarChar, 5).Value = nowHour;
                        cmdW.ExecuteNonQuery();
                    }
                    #endregion Updates ip_register
                    #region Update Beds Register
                    cmdW.CommandText = "add_edit_bedRegister";
                    cmdW.Parameters.Clear();
                    // An add passes 0 and an edit passes clickedId. The id returned into brId is
                    // then used for the IP register link and as the demand's reference.
                    cmdW.Parameters.Add("@pBrId", SqlDbType.Int).Value = (sender == btnAdd ? 0 : clickedId);
                    cmdW.Parameters.Add("@pBedNo", SqlDbType.Int).Value = IpId;
                    cmdW.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = this.cmbRoomNo.Text;
                    cmdW.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = this.cmbBlock.Text;
                    cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                    cmdW.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = this.dtpFromDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pFromtime", SqlDbType.Int).Value = this.nudFromTime.Value;
                    cmdW.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = this.dtpToDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pToTime", SqlDbType.Int).Value = this.nudToTime.Value;
                    cmdW.Parameters.Add("@pFeestatus", SqlDbType.TinyInt).Value = MPStatus;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                    // Booking date and time come from CModule rather than from the form's pickers.
                    cmdW.Parameters.Add("@pBookingTime", SqlDbType.VarChar).Value = CModule.getNow(true);
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = addEdit;
                    brId = int.Parse(cmdW.ExecuteScalar().ToString());
                    #endregion Update Beds Register
                    if (sender == btnAdd)
                    {
                        string brOption = "";
                        int wobantreatment = 0;
                        // Only a non-treatment allotment needs this scan. It looks for an
                        // unvacated treatment row in g1 and stops at the first one found.
                        if (woborandload.Equals("N"))
                        {
                            for (int rti = 0; rti < g1.RowCount - 1; rti++)
                            {
                                dr = g1.Rows[rti];
                                if (dr.Cells[tm].Value.ToString().Equals("Y") && dr.Cells[vd].Value.ToString().Equals("N"))
                                {
                                    wobantreatment++;
                                    break;
                                }
                            }
                        }
                        // A non-treatment room while a treatment bed is still occupied gives
                        // wobantreatment 1 and option "N". A treatment room, or a non-treatment
                        // room with no such row, gives "U".
                        brOption = (woborandload.Equals("Y") || wobantreatment == 0 ? "U" : "N");
                        cmdW.CommandText = "update_ipRegister_with_brId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                        cmdW.Parameters.Add("@pBrId", SqlDbType.Int).Value = brId;
                        cmdW.Parameters.Add("@pBrOption", SqlDbType.Char).Value = brOption;
                        cmdW.ExecuteNonQuery();
                    }
                    #region Update last entry No on Change of Auto
                    if (patientStatus < (int)PatientStatus.admitted || patientStatus >= (int)PatientStatus.discharged)
                    {
                        if (this.chkAuto.Checked)
                        {
                            // The used IP number is saved inside the same transaction, so a
                            // rollback also undoes the advance of the number sequence.
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "IPNo";
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtIpNo.Text;
                            cmdW.ExecuteNonQuery();
                        }
                    }
                    #endregion Update last entry No on Change of Auto
                    // Demand, collection and journal rows are written only while printed is 0.
                    if (printed == 0)
                    {
                        #region Updates demand Register
                        // A new allotment creates a demand only when the fee or the insurance
                        // amount is non-zero, and demandId stays 0 otherwise. An edit always calls
                        // the procedure so the existing demand can be changed.
                        if ((sender == btnAdd && (float.Parse(this.txtFee.Text) != 0 || float.Parse(this.txtInsurance.Text) != 0)) || sender == btnEdit)
                        {
                            cmdW.CommandText = "add_edit_delete_demandRegister";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = this.dtpBookingDate.Value.ToLongDateString();
                            // Empty fee, discount and insurance boxes are sent as "0". The amounts
                            // are passed as text into Float parameters.
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (this.txtFee.Text.Equals("") ? "0" : this.txtFee.Text);
                            cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Rent - Room No:" + this.cmbRoomNo.Text;
                            cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (this.txtDiscount.Text.Equals("") ? "0" : this.txtDiscount.Text);
                            cmdW.Parameters.Add("@pCamount", SqlDbType.Float).Value = (this.txtInsurance.Text.Equals("") ? "0" : this.txtInsurance.Text);
                            cmdW.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = (this.cmbCardNo.Text.Equals("") ? "-Select One-" : this.cmbCardNo.Text);
                            // The demand is typed as a room demand and refers to brId, the bed
                            // register row written above.
                            cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.room;
                            cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = brId;
                            // cmbRoomCategory.Tag supplies @pCamountRate, and an empty tag is sent
                            // as "0".
                            cmdW.Parameters.Add("@pCamountRate", SqlDbType.VarChar).Value = (this.cmbRoomCategory.Tag.ToString().Equals("") ? "0" : this.cmbRoomCategory.Tag.ToString());
                            cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                            // demandId is passed to the collection row below as @pDrId. It stays 0
                            // when no demand was written in this save.
                            demandId = int.Parse(cmdW.ExecuteScalar().ToString());
                        }
                        #endregion Updates demand Register
                        #region Updates sources/Collection Register
                        // On add, a collection needs a non-zero paid amount. On edit, the block
                        // always runs, so a paid amount set to zero can remove an existing
                        // collection.
                        if ((sender == btnAdd && float.Parse(this.txtPaid.Text) != 0) || sender == btnEdit)
                        {
                            if (float.Parse(this.txtPaid.Text) != 0)
                            {
                                cmdW.CommandText = "add_edit_sources";
                                cmdW.Parameters.Clear();
                                // The id returned here as sIpId becomes both the collection id and
                                // the journal's source id.
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = clickEntry;
                                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = ("Patient#:" + txtPatientNo.Text.Trim() + ", Consultation");
                                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpBookingDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                sIpId = cmdW.ExecuteScalar().ToString();

                                cmdW.CommandText = "add_edit_collectionRegister";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = sIpId;
                                cmdW.Parameters.Add("@pDrId", SqlDbType.VarChar).Value = demandId;
                                cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = this.dtpCollectionDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (this.txtPaid.Text.Equals("") ? "0" : this.txtPaid.Text);
                                cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Rent - Room No:" + this.cmbRoomNo.Text;
                                cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = "1";
                                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = addEdit;
                                cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = ("Room No#:" + this.cmbRoomNo.Text);
                                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.room;
                                // @pAdd is "Y" exactly when clickEntry is "0", which is always the
                                // case on add.
                                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (clickEntry.Equals("0") ? "Y" : "N");
                                cmdW.ExecuteNonQuery();

                                // The journal debits account 1 and credits srcId with the paid
                                // amount, numbered SlNo + 1.
                                cmdW.CommandText = "add_edit_journal";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = 1;
                                cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = sIpId;
                                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (this.txtPaid.Text.Equals("") ? "0" : this.txtPaid.Text);
                                cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = (SlNo + 1);
                                cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = 1;
                                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = addEdit;
                                cmdW.ExecuteNonQuery();
                            }
                            else if (sender == btnEdit && !clickEntry.Equals("0"))
                            {
                                cmdW.CommandText = "delete_collection_register_on_crId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = clickEntry;
                                cmdW.ExecuteNonQuery();
                            }
                        }
                        #endregion Updates sources/Collection Register
                    }
                    // A positive requestId is passed to update_serviceRequest_on_RequestId inside
                    // the same transaction, so it is undone by a rollback.
                    if (requestId > 0)
                    {
                        cmdW.CommandText = "update_serviceRequest_on_RequestId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = requestId;
                        cmdW.ExecuteNonQuery();
                    }
                    // Reached only when every write above has succeeded.
                    bSuccess = true;
                }
                catch (System.Exception ex)
                {
                    // Duplicate numbers are recognised only by "UQ" appearing in the exception
                    // text. Answering No sets attempt to 3, and the attempt++ after rollback makes it 4,
                    // which ends the loop. Any other error is shown and the save is retried
                    // without asking, up to three attempts.
                    if (ex.ToString().Contains("UQ"))
                    {
                        errors = "Duplicate IP#:" + txtIpNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(errors + "\nContinue to Save?", "Duplicate IP No!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.No)
                        {
                            attempt = 3;
                        }
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString(), txtIpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    bSuccess = false;
                }

                // After the commit, the form shows the items for the saved ipId, clears some of
                // its controls and may restart the timer. The loop then ends because bSuccess is
                // true.
                if (bSuccess)
                {
                    BlobTransaction.Commit();
                    MessageBox.Show("OK..");
                    showItems(ipId);
                    this.clearControls(false, false, true, false, true, false);
                    if(!refreshPatientListLabMints.Equals("0"))
                        timer1.Enabled = true;
                }
                else
                {
                    BlobTransaction.Rollback();
                    // attempt grows after each rollback, and the loop stops after the third failed
                    // attempt with no further message.
                    attempt++;
                }
            } //While

        }
        private void btnPrint_Click(object sender, EventArgs e)
        {

        }
        #region Clear Controls/Close Click
        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Clears with the first four flags set, unlike the clear after a save, which sets the
            // third and fifth.
            this.clearControls(true, true, true, true, false, false);
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            try
            {
                // A Tag containing "Inner" skips restoring the main form's tree view and status
                // text. Otherwise the parent form is cast to MainForm.
                if (!this.Tag.ToString().Contains("Inner"))
                {
                    ((MainForm)this.ParentForm).tvw.Visible = true;
                    ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";
                }
                // When the Tag's second ';' field is numeric, that value is cleared from
                // CModule.displayorder, and only the first matching slot is set to 0. For example,
                // a Tag of "X;3" clears the first slot holding 3.
                string[] slTags = this.Tag.ToString().Split(new char[] { ';' });
                int dOrderValue = 0;
                if (slTags.Length > 1)
                {
                    if (int.TryParse(slTags[1], out dOrderValue))
                    {
                        for (int i = 0; i < CModule.displayorder.Length; i++)
                        {
                            if (CModule.displayorder[i] == int.Parse(slTags[1]))
                            {
                                CModule.displayorder[i] = 0;
                                break;
                            }
                        }
                    }
                }
                // Any exception before this point, such as a null Tag, shows its message and
                // leaves the form open.
                this.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion Clear Controls/Close Click
        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to the search button. It then falls through to the
            // filter below, which marks it as handled.
            if (e.KeyChar == 13)
            {
                this.btnSearchPatientNo.Focus();
            }
            // Only letters, digits, backspace (8) and '/' (47) reach the box; every other key is
            // swallowed.
            if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 47)
                e.Handled = true;
        }
        private void btnVisualSearch_Click(object sender, EventArgs e)
        {
            // searchActive is true while the picker is open. It is cleared before the block
            // handler is called directly.
            searchActive = true;
            try
            {
                RoomAllotmentSearchVisual visualSearch = new RoomAllotmentSearchVisual();
                // The picker receives the current category, block and room after an "Allotment"
                // prefix. It returns its choice through its own Tag as category;block;room;bed.
                visualSearch.Tag = "Allotment;" + this.cmbRoomCategory.Text + ";" + cmbBlock.Text + ";" + cmbRoomNo.Text;
                visualSearch.ShowDialog();
                // The choice is applied only while cmbRoomNo is enabled. Room and bed texts are
                // set after the block handler has run, and any exception, such as a returned Tag
                // with fewer than four fields, is ignored.
                if (cmbRoomNo.Enabled)
                {
                    string[] sl = visualSearch.Tag.ToString().Split(new char[] { ';' });
                    this.cmbRoomCategory.Text = sl[0];
                    this.cmbBlock.Text = sl[1];
                    this.searchActive = false;
                    this.cmbBlock_SelectedIndexChanged(sender, e);
                    this.cmbRoomNo.Text = sl[2];
                    this.cmbBedNo.Text = sl[3];
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        #endregion Private Methods
    }
}
