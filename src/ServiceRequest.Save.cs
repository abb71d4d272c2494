/*
 * Saves a patient's service requests from this form and keeps its request-entry controls in step
 * with the database. The add/edit handler first checks the system date and the required doctor and
 * resolves the patient and doctor ids. Then, inside one transaction on the shared connection, it
 * writes one row per filled section (lab, doctor-2 service, minor procedure, other test, surgery).
 * Finally it writes the consultation chain of token, consultation, optional fee demand and doctor
 * request. The other handlers fill the sub-service and doctor lists, build the request text boxes
 * that the save later reads, tidy typed text, and refresh the day's request grid on a timer.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Data;
namespace Welsaren
{
    public partial class ServiceRequest : Form
    {
        #region Control Methods
        /// <summary>
        /// Shared by btnAddRequest and btnEdit; the sender decides whether the old request row is
        /// deleted first and which success message is shown.
        /// </summary>
        private void btnAddRequest_Click(object sender, EventArgs e)
        {
            // extraId stays "0" unless a second doctor is picked, and that "0" is what skips the
            // token lookup and marks the consultation as absent; request2 later carries the next
            // token number.
            string requestId = "", doctorId="0", patientId="0", patientType = "", request2 = "", extraId="0";
            string[] words;
            int requestCount = 0;
          
            #region Datetime validation
            // A result of "0" is treated as an invalid system date; any other value is stored
            // later as @pLmyDateId on the consultation row.
            string dateTimeId = CModule.dateTimeId();
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            #region for textboxes
            // The requesting doctor is mandatory; the first tab is selected so the missing field
            // is visible.
            if ( cmbDoctor.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Test Requesting Doctor Missing.. [Check *Compulsory  Entries]", "Request Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tab.SelectedIndex = 0;
                return;
            }
            // The Yes/No prompt is shown only when a second doctor is chosen and its remarks are
            // under 3 characters, because && short-circuits; answering No cancels the save, and
            // Yes carries on.
            if ( !cmbDoctor2.Text.Equals("-Select One-") && txtRemarks2.Text.Length<3 && MessageBox.Show("Ref to Consultation given, but Request Missing!, Continue?", "Request Missing!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

           
            // If any lookup here throws, the error is shown and the save stops before anything
            // is written.
            try
            {
                // Everything in this block runs before the transaction starts, so a failure here
                // leaves the database untouched.
                DataItem doctorItem;
                DataItem doctorItem2;
                
                doctorItem = (DataItem)cmbDoctor.SelectedItem;
                doctorId = doctorItem.idField.ToString();
                
                //get PatientId & PatientType
                patientId = DbModule2.getSingleFieldP("select_patientId_on_patientNo","@pPatientNo", txtPatientNo.Text.Trim());

                // The "-Select One-" text is the sentinel for no selection, so extraId keeps "0"
                // when no second doctor is picked.
                if (!cmbDoctor2.Text.Equals("-Select One-"))
                {
                    doctorItem2 = (DataItem)cmbDoctor2.SelectedItem;
                    extraId = doctorItem2.idField.ToString();
                }

                //get PatientType
                patientType = DbModule.getSingleFieldT("patients", "patientType", "patientId="+patientId) + 'R';
                //Next Token No
                if ( !extraId.Equals("0"))
                {
                    // Reads the next token number for the second doctor on dtpDate2's date through
                    // cmdR, outside the transaction; the same number is reused as @pTockenNo and
                    // in the duplicate-token message.
                    cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor"; ;
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = extraId;

                    request2 = cmdR.ExecuteScalar().ToString();

                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Request Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            #region Start Transaction
            SqlTransaction transaction;
            transaction = DbModule.con.BeginTransaction();
            cmdW.Transaction = transaction;
            #endregion
            #region Add Service Request
            try
            {
                // On edit the old row is deleted inside the same transaction, so a later rollback
                // brings it back.
                if (sender == btnEdit)
                {
                    //delete previous data
                    cmdW.CommandText = "delete_serviceRequest_on_requestId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = clickedId;
                    cmdW.ExecuteNonQuery();
                }
                // The parameters are addressed by position below: 0 RequestId, 4 Type, 5 Request1,
                // 6 Request2, 7 Remarks, 8 ExtraId, 9 Emergency, 10 ProposedDate, 11 Op. Each
                // section overwrites only some of them, and the rest keep whatever the previous
                // section left.
                cmdW.CommandText = "add_serviceRequest";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pType", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pRequest1", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pRequest2", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pExtraId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEmergency", SqlDbType.Char).Value = "N";
                cmdW.Parameters.Add("@pProposedDate", SqlDbType.SmallDateTime);
                cmdW.Parameters.Add("@pOp", SqlDbType.Char).Value = "N";
                #region LAB

                // The lab group is saved when it carries a non-"0" Tag id or more than two
                // characters of request text.
                if (gpbLab.Enabled)
                {
                    if (!gpbLab.Tag.ToString().Equals("0") || txtRequest1.Text.Length > 2)
                    {
                        // Each ';'-separated test becomes its own row, but the group counts once;
                        // for example "CBC ; ESR" inserts "CBC" and "ESR" after Trim, and
                        // requestCount rises by 1.
                        words = txtRequest1.Text.Split(new Char[] { ';' });
                        cmdW.Parameters[0].Value = gpbLab.Tag.ToString();
                        cmdW.Parameters[4].Value = "LAB";
                        cmdW.Parameters[7].Value = (txtRemarks1.Text.Equals("")) ? "NA" : txtRemarks1.Text;
                        cmdW.Parameters[10].Value = dtpLabDate.Value.ToLongDateString();
                        for (int i = 0; i < words.Length; i++)
                        {
                            cmdW.Parameters[5].Value = words[i].Trim();
                            cmdW.ExecuteNonQuery();
                        }
                        requestCount++;

                    }
                }

                #endregion
                #region Service of Doctor 2
                // && binds tighter than ||, so this reads (service and sub-service both chosen) or
                // the group Tag is not "0"; the Enabled check and the text check inside still have
                // to pass.
                if (!cmbService2.Text.Equals("-Select One-") && !cmbSubService2.Text.Equals("-Select One-") || !gpb2.Tag.ToString().Equals("0"))
                {
                    if (gpb2.Enabled)
                    {
                        // Remarks count only when longer than two characters and not the
                        // placeholder "Remarks" in any case, the same placeholder that
                        // txtRemarks1_Enter clears.
                        if (!gpb2.Tag.ToString().Equals("0") || txtRequest2.Text.Length > 2 || ((txtRemarks2.Text.Length > 2 && (!txtRemarks2.Text.ToUpper().Equals("REMARKS")))))
                        {
                            cmdW.Parameters[0].Value = gpb2.Tag.ToString();
                            // The request type is taken from the group box caption, not a fixed
                            // string as the lab and surgery sections use.
                            cmdW.Parameters[4].Value = gpb2.Text;
                            cmdW.Parameters[5].Value = (txtRequest2.Text.Equals("")) ? "NA" : txtRequest2.Text;
                            cmdW.Parameters[7].Value = (txtRemarks2.Text.Equals("")) ? "NA" : txtRemarks2.Text;
                            cmdW.Parameters[10].Value = dtpRadioDate.Value.ToLongDateString() ;
                            cmdW.ExecuteNonQuery();
                            requestCount++;
                        }
                    }
                }
                #endregion
                #region Minor Procedure
                // Same selection rule as the doctor-2 section: both combos chosen, or an existing
                // Tag id.
                if (!cmbService3.Text.Equals("-Select One-") && !cmbSubService3.Text.Equals("-Select One-") || !gpb3.Tag.ToString().Equals("0"))
                {
                    if (gpb3.Enabled)
                    {
                        // Here the Tag object itself is compared with "0", while the other
                        // sections compare Tag.ToString().
                        if (!gpb3.Tag.Equals("0") || txtRequest3.Text.Length > 2 || ((txtRemarks3.Text.Length > 2 && (!txtRemarks3.Text.ToUpper().Equals("REMARKS")))))
                        {
                            cmdW.Parameters[0].Value = gpb3.Tag.ToString();
                            cmdW.Parameters[4].Value = gpb3.Text;
                            cmdW.Parameters[5].Value = (txtRequest3.Text.Equals("")) ? "NA" : txtRequest3.Text;
                            cmdW.Parameters[7].Value = (txtRemarks3.Text.Equals("")) ? "NA" : txtRemarks3.Text;
                            cmdW.Parameters[10].Value = dtpMinorDate.Value.ToLongDateString();
                            cmdW.ExecuteNonQuery();
                            requestCount++;
                        }
                    }
                }
                #endregion
                #region Other Test
                // Other-test section, using the same three-level check as the previous two
                // sections.
                if (!cmbService4.Text.Equals("-Select One-") && !cmbSubService4.Text.Equals("-Select One-") || !gpb4.Tag.ToString().Equals("0"))
                {
                    if (gpb4.Enabled)
                    {
                        if (!gpb4.Tag.ToString().Equals("0") || txtRequest4.Text.Length > 2 || ((txtRemarks4.Text.Length > 2 && (!txtRemarks4.Text.ToUpper().Equals("REMARKS")))))
                        {
                            cmdW.Parameters[0].Value = gpb4.Tag.ToString();
                            cmdW.Parameters[4].Value = gpb4.Text;
                            cmdW.Parameters[5].Value = (txtRequest4.Text.Equals("")) ? "NA" : txtRequest4.Text;
                            cmdW.Parameters[7].Value = (txtRemarks4.Text.Equals("")) ? "NA" : txtRemarks4.Text;
                            cmdW.Parameters[10].Value = dtpOtherDate.Value.ToLongDateString() ;
                            cmdW.ExecuteNonQuery();
                            requestCount++;
                        }
                    }
                }
                #endregion
                #region Surgery
                // Surgery is saved when its group is enabled and it has either an existing Tag id
                // or a chosen service; no text-length check applies.
                if (gpb5.Enabled)
                {
                    if (!gpb5.Tag.ToString().Equals("0") || !cmbService5.Text.Equals("-Select One-"))
                    {
                        cmdW.Parameters[0].Value = gpb5.Tag.ToString();
                        cmdW.Parameters[4].Value = "SURGERY";
                        cmdW.Parameters[5].Value = (cmbService5.Text.Equals("")) ? "NA" : cmbService5.Text;
                        // Only this section fills Request2 and Emergency; earlier sections leave
                        // Request2 at "NA" and Emergency at "N".
                        cmdW.Parameters[6].Value = (cmbSubService5.Text.Equals("")) ? "NA" : cmbSubService5.Text;
                        cmdW.Parameters[7].Value = (txtRemarks5.Text.Equals("")) ? "NA" : txtRemarks5.Text;
                        cmdW.Parameters[9].Value = (chkEmergency2.Checked) ? "Y" : "N";
                        cmdW.Parameters[10].Value = dtpProposedDate.Value.ToLongDateString();
                        cmdW.ExecuteNonQuery();
                        requestCount++;
                    }
                }
                #endregion
                #region Consultation By Doctor 6
                // The consultation path clears and rebuilds cmdW's parameters, so it must stay
                // after every section that relies on the add_serviceRequest parameter set.
                if (gpb6.Enabled)
                {
                    if (!gpb6.Tag.ToString().Equals("0") || txtRequest6.Text.Length > 2)
                    {
                        // The fee status is stored on the token and also decides below whether a
                        // fee demand row is written.
                        int feeStatus = getFeeStatus();
                        #region Token Entry
                        cmdW.CommandText = "add_edit_tockenRegister";
                        cmdW.Parameters.Clear();
                        // The group Tag is passed as the token id, so a non-"0" Tag points at an
                        // existing token for the add_edit procedure.
                        cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = gpb6.Tag.ToString();
                        cmdW.Parameters.Add("@pTockenNo", SqlDbType.SmallInt).Value = request2;
                        cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pSession", SqlDbType.VarChar).Value = cmbSession2.Text;
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = extraId;
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                        cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = feeStatus;
                        cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        // TimeOfDay.ToString() gives text such as "14:05:33.1234567", and the
                        // first five characters keep "14:05".
                        cmdW.Parameters.Add("@pBookingTime", SqlDbType.VarChar).Value = System.DateTime.Now.TimeOfDay.ToString().Substring(0,5);
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pRefDoctorId", SqlDbType.SmallInt).Value = doctorId;
                        cmdW.Parameters.Add("@pOnline", SqlDbType.Char).Value = "N";
                        // The scalar returned here is used as the token id, linking the
                        // consultation, the demand and the doctor request written next.
                        requestId = cmdW.ExecuteScalar().ToString();
                        #endregion
                        #region Add Consultation
                        // For doctor text "A" and category "B" the suffix is " - A, B", appended
                        // to the request text or to "NA" when that text is empty.
                        string remarks = " - " + cmbDoctor.Text + ", " + cmbCategory.Text;
                        cmdW.CommandText = "add_consultRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = extraId;
                        cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = requestId;
                        cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pComplaint0", SqlDbType.VarChar).Value = "NA";
                        cmdW.Parameters.Add("@pComplaint", SqlDbType.VarChar).Value = "NA";
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRequest6.Text.Equals("")) ? "NA"+remarks : txtRequest6.Text + remarks;
                        cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                        cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value =cmbCategory.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;
                        cmdW.ExecuteNonQuery();
                        #endregion
                        #region Demand
                        if (feeStatus == (int)enumReception.ProbableIpCase || feeStatus == (int)enumReception.FollowupVisit)
                        {
                            // The amount is the text after the first ':' in the part of lblFeeMsg
                            // before the first ','; for "Fee:200,Paid" this gives "200", and an
                            // empty value becomes "0". A label with no ':' makes words[1] throw,
                            // and the outer catch rolls back the whole save.
                            words = lblFeeMsg.Text.Split(new Char[] { ',' });
                            words = words[0].Split(new Char[] { ':' });
                            cmdW.CommandText = "add_edit_delete_demandRegister";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (words[1].Equals("")) ? "0" : words[1];
                            cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Consltn:" + cmbDoctor.Text + " Token#:" + request2;
                            cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.consultFee;
                            cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = requestId;
                            cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                            cmdW.ExecuteNonQuery();
                        }
                        #endregion
                        #region Add Consultation Request
                        cmdW.CommandText = "add_edit_serviceRequest";
                        cmdW.Parameters.Clear();
                        // In this row Request2 holds the second doctor's id and ExtraId holds the
                        // token id from above, rather than the text and zero used by the other
                        // sections.
                        cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = gpb6.Tag.ToString();
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pType", SqlDbType.VarChar).Value = "DOCTOR";
                        cmdW.Parameters.Add("@pRequest1", SqlDbType.VarChar).Value = (txtRequest6.Text.Equals("")) ? "NA" : txtRequest6.Text ;
                        cmdW.Parameters.Add("@pRequest2", SqlDbType.VarChar).Value = extraId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "Ref by:" + cmbDoctor.Text;
                        cmdW.Parameters.Add("@pExtraId", SqlDbType.Int).Value = requestId;
                        cmdW.ExecuteNonQuery();
                        requestCount++;
                        #endregion
                    }
                }
                #endregion

                // Commits only when at least one section wrote something; otherwise it rolls back,
                // which also undoes an edit's delete and leaves the old request in place.
                if (requestCount > 0)
                {
                    transaction.Commit();
                    if (sender == btnAddRequest)
                    {
                        MessageBox.Show(requestCount + " Request[s] Generated..");
                    }
                    else
                    {
                        MessageBox.Show("Request Changed..");
                    }
                    // On success the form returns to add mode, with editing and removal disabled
                    // until another row is picked.
                    clearControls(false, true);
                    btnAddRequest.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
                else
                {
                    transaction.Rollback();
                    MessageBox.Show("No Valid Request given..");
                }
            }
            catch (Exception E)
            {
                // Any failure after the transaction starts undoes every write, including earlier
                // sections and the edit delete.
                transaction.Rollback();
                // E.ToString() includes the server's error text, so matching the constraint names
                // there picks the friendlier duplicate-token or duplicate-booking message.
                if (E.ToString().Contains("Same_Date_Doctor_Duplicate_Token"))
                {
                    MessageBox.Show("Duplicate Token#:" + request2, gpb6.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    if (E.ToString().Contains("patient_entry"))
                    {
                        MessageBox.Show("Duplicate Booking for Patient#:" + gPatientNo + " for " + dtpDate.Text, "Duplicate  Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(E.Message.ToString());
                    }
            }
            #endregion
        }


        /// <summary>
        /// Shared by cmbService2, cmbService3, cmbService4 and chkMyEntries; a chkMyEntries change
        /// refreshes all three sub-service lists at once, and nothing runs while searchActive is
        /// set.
        /// </summary>
        private void cmbService2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (!searchActive)
            {
                #region *changed*
                try
                {
                    #region new consult mnu enhanced
                    // With chkMyEntries unchecked sub-services are filtered by category, otherwise
                    // by the selected doctor; in both cases parameter 0 is the service name,
                    // filled per combo below.
                    if (!chkMyEntries.Checked)
                    {
                        cmdR.CommandText = "select_subService_on_category_specific";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pServiceName", SqlDbType.VarChar);
                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text; 
                    }
                    else
                    {
                        DataItem doctorItem;
                        string doctorId;
                        doctorItem = (DataItem)cmbDoctor.SelectedItem;
                        doctorId = doctorItem.idField.ToString();
                        cmdR.CommandText = "select_subService_on_doctor_specific";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pServiceName", SqlDbType.VarChar);
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId; 
                    }
                    #endregion
                    //clear and check without trigger
                    if (sender == cmbService2 || sender==chkMyEntries)
                    {
                        // The sub-service list is rebuilt from column 2 of each reader row, then
                        // the "-Select One-" sentinel is added last and selected.
                        cmbSubService2.Items.Clear();

                        // Clearing the request text first means the service name becomes the first
                        // entry, and sub-services picked later are appended after it.
                        txtRequest2.Text = "";
                        if (!cmbService2.Text.Equals("-Select One-") && !txtRequest2.Text.Contains(cmbService2.Text))
                        {
                            
                            cmdR.Parameters[0].Value = cmbService2.Text;
                            dr = cmdR.ExecuteReader();
                            while (dr.Read())
                            {
                                cmbSubService2.Items.Add(dr[2].ToString());
                            }
                            dr.Close();
                            if (txtRequest2.Text.Length > 0)
                            {
                                txtRequest2.AppendText(" ; ");
                            }
                            txtRequest2.AppendText(cmbService2.Text);
                        }
                        cmbSubService2.Items.Add("-Select One-");
                        cmbSubService2.Text = "-Select One-";
                    }
                    if (sender == cmbService3 || sender==chkMyEntries)
                    {
                        cmbSubService3.Items.Clear();
                        txtRequest3.Text = "";
                        if (!cmbService3.Text.Equals("-Select One-") && !txtRequest3.Text.Contains(cmbService3.Text))
                        {
                 
                            cmdR.Parameters[0].Value = cmbService3.Text;
                            dr = cmdR.ExecuteReader();
                            while (dr.Read())
                            {
                                cmbSubService3.Items.Add(dr[2].ToString());
                            }
                            dr.Close();
                            if (txtRequest3.Text.Length > 0)
                            {
                                txtRequest3.AppendText(" ; ");
                            }
                            txtRequest3.AppendText(cmbService3.Text);
                        }
                        cmbSubService3.Items.Add("-Select One-");
                        cmbSubService3.Text = "-Select One-";
                    }
                    // Unlike boxes 2 and 3, box 4's request text is only replaced when a service
                    // is chosen and is kept otherwise.
                    if (sender == cmbService4 || sender==chkMyEntries)
                    {
                        cmbSubService4.Items.Clear();
                        if (!cmbService4.Text.Equals("-Select One-"))
                        {
                      
                            cmdR.Parameters[0].Value = cmbService4.Text;
                            dr = cmdR.ExecuteReader();
                            while (dr.Read())
                            {
                                cmbSubService4.Items.Add(dr[2].ToString());
                            }
                            dr.Close();
                            txtRequest4.Text = cmbService4.Text;
                        }
                        cmbSubService4.Items.Add("-Select One-");
                        cmbSubService4.Text="-Select One-";
                    }
                }
                catch (Exception)
                {

                }
                #endregion
            }
        }
       
        /// <summary>
        /// Shared Leave handler for the remarks boxes; any sender other than boxes 2, 3 and 4 is
        /// treated as txtRemarks5.
        /// </summary>
        private void txtRemarks2_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo myTI = null;
                myTI = new CultureInfo("en-us", false).TextInfo;
                if (sender == txtRemarks2)
                {
                    // The text is lowercased first because ToTitleCase leaves all-uppercase words
                    // unchanged; "bLOOD SUGAR" becomes "Blood Sugar".
                    txtRemarks2.Text = myTI.ToTitleCase(myTI.ToLower(txtRemarks2.Text));
                }else if ( sender == txtRemarks3)
                {
                    txtRemarks3.Text = myTI.ToTitleCase(myTI.ToLower(txtRemarks3.Text));
                }
                else if (sender == txtRemarks4)
                {
                    txtRemarks4.Text = myTI.ToTitleCase(myTI.ToLower(txtRemarks4.Text));
                }
                else
                {
                    txtRemarks5.Text = myTI.ToTitleCase(myTI.ToLower(txtRemarks5.Text));
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Same title-casing as the remarks handler, applied to the request boxes; any sender other
        /// than boxes 2, 3 and 4 falls to txtRequest5.
        /// </summary>
        private void txtRequest2_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo myTI = null;
                myTI = new CultureInfo("en-us", false).TextInfo;
                if (sender == txtRequest2)
                {
                    txtRequest2.Text = myTI.ToTitleCase(myTI.ToLower(txtRequest2.Text));
                }
                else
                    if (sender == txtRequest3)
                    {
                        txtRequest3.Text = myTI.ToTitleCase(myTI.ToLower(txtRequest3.Text));
                    }
                    else
                        if (sender == txtRequest4)
                        {
                            txtRequest4.Text = myTI.ToTitleCase(myTI.ToLower(txtRequest4.Text));
                        }
                        else
                        {
                            txtRequest5.Text = myTI.ToTitleCase(myTI.ToLower(txtRequest5.Text));
                        }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Appends a chosen sub-service to its matching request box with a ";" separator; the
        /// Contains check is a substring test, so a name already contained in longer text is not
        /// appended again.
        /// </summary>
        private void cmbSubService2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                if (sender == cmbSubService2)
                {
                    if (!cmbSubService2.Text.Equals("-Select One-") && !txtRequest2.Text.Contains(cmbSubService2.Text))
                    {
                        if (txtRequest2.Text.Length > 0)
                        {
                            txtRequest2.AppendText(";");
                        }
                        txtRequest2.AppendText(cmbSubService2.Text);
                    }
                }
                else
                    if (sender == cmbSubService3)
                    {
                        if (!cmbSubService3.Text.Equals("-Select One-") && !txtRequest3.Text.Contains(cmbSubService3.Text))
                        {
                            if (txtRequest3.Text.Length > 0)
                            {
                                txtRequest3.AppendText(";");
                            }
                            txtRequest3.AppendText(cmbSubService3.Text);
                        }
                    }
                    else
                        if (sender == cmbSubService4)
                        {
                            if (!cmbSubService4.Text.Equals("-Select One-") && !txtRequest4.Text.Contains(cmbSubService4.Text))
                            {
                                if (txtRequest4.Text.Length > 0)
                                {
                                    txtRequest4.AppendText(";");
                                }
                                txtRequest4.AppendText(cmbSubService4.Text);
                            }
                        }
            }catch(Exception)
            {

            }
        }
        /// <summary>
        /// Clears the "Remarks" placeholder on entry, in any case, so typed text doesn't follow it;
        /// every sender other than boxes 1 to 4 is treated as txtRemarks5.
        /// </summary>
        private void txtRemarks1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtRemarks1)
                {
                    if (txtRemarks1.Text.ToUpper().Equals("REMARKS"))
                    {
                        txtRemarks1.Text = "";
                    }
                }
                else
                    if (sender == txtRemarks2)
                    {
                        if (txtRemarks2.Text.ToUpper().Equals("REMARKS"))
                        {
                            txtRemarks2.Text = "";
                        }
                    }
                    else if (sender == txtRemarks3)
                    {
                        if (txtRemarks3.Text.ToUpper().Equals("REMARKS"))
                        {
                            txtRemarks3.Text = "";
                        }
                    }
                    else
                        if (sender == txtRemarks4)
                        {
                            if (txtRemarks4.Text.ToUpper().Equals("REMARKS"))
                            {
                                txtRemarks4.Text = "";
                            }
                        }
                        else
                        {
                            if (txtRemarks5.Text.ToUpper().Equals("REMARKS"))
                            {
                                txtRemarks5.Text = "";
                            }
                        }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// Reloads the second-doctor list for dtpDate2 and cmbSession2 and does nothing while
        /// searchActive is set; each item keeps the employee id that the save reads as extraId.
        /// </summary>
        private void dtpVisitDate2_ValueChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (!searchActive)
            {
                #region
                try
                {
                    cmbDoctor2.Items.Clear();
                    cmdR.CommandText = "select_dutyDoctors_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pSession", SqlDbType.VarChar).Value = cmbSession2.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        // int.Parse throws on a non-numeric employeeId, and the swallowed
                        // exception then leaves the list without its sentinel.
                        cmbDoctor2.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                    }
                    dr.Close();
                    // The sentinel carries id 0, matching the "0" default of extraId in the save.
                    cmbDoctor2.Items.Add(new DataItem(0, "-Select One-"));
                    cmbDoctor2.Text = "-Select One-";

                }
                catch (Exception)
                {
                }
                #endregion
            }
        }


        /// <summary>
        /// Opens a message window without blocking, passing the requesting doctor's text through
        /// its Tag.
        /// </summary>
        private void pbDropBox_Click(object sender, EventArgs e)
        {
            SendMessages sm = new SendMessages();
            sm.Tag = cmbDoctor.Text;
            sm.Show();
        }

        /// <summary>
        /// Rebuilds the lab request text from the checked group tests and then the single tests,
        /// joined with " ; "; for group "LFT" and single "CBC" it is "LFT ; CBC", which the save
        /// splits back into two rows.
        /// </summary>
        private void chkGroupTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                txtRequest1.Text = "";
                try
                {
                    for (int i = 0; i < chkGroupTest.CheckedItems.Count; i++)
                    {
                        if (txtRequest1.Text.Length > 0)
                        {
                            txtRequest1.AppendText(" ; ");
                        }
                        txtRequest1.AppendText(chkGroupTest.CheckedItems[i].ToString());
                    }
                    for (int i = 0; i < chkSingleTest.CheckedItems.Count; i++)
                    {
                        if (txtRequest1.Text.Length > 0)
                        {
                            txtRequest1.AppendText(" ; ");
                        }
                        txtRequest1.AppendText(chkSingleTest.CheckedItems[i].ToString());
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Shows fixed help text only; nothing is read or changed.
        /// </summary>
        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string message =
 "I.  How to Add Consultation Details of a Patient\n\n" +
"(i)  Click on  Token No of the Patient\n" +
"(ii)  Select Complaint, Patient History, Clinical Findings and Diagnosis \n" +
"(iii)  For Treatment Select Brand Name/Product Name of Medicine,  Course, Dosage etc\n" +
"(iv)  Finally Click OK\n\n" +
"II.  How to refer the Patient to Laboratory , Radiology, \n      Minor Procedure, other Doctors, Surgery or to admit as Inpatient, Admission etc\n\n"+
"(i)  Click on Service Request [Ensure Patient Name is shown on the top of the Page]\n" +
"(ii)    a.  Reference to  Lab-Put  tick against  Group Test/Single Test \n        b.  Refer to Radiology - Select Service Name, Sub Service Name, type Request \n            (type anything as necessary)\n        c.  Follow same steps for Minor Procedure and Other Tests\n        d.  Refer to Other Doctors\n            Select Consultation Date, Name of Doctor etc\n        e.  Refer to Surgery Department,Surgery Name etc\n" +
"(iii)  Finally Click OK\n\n" +
"III.    How to get consulted Patients on the Same Date/Previous Date\n\n" +
"(i)   Put Mark on all\n" +
"(ii)   Select Date and Click Search\n\n" +
"IV.   How to get Today's Reference List\n\n" +
"       Click on Reference Button\n\n" +
"V.   How to get an  Old Patient's Page\n\n" +
"(i)  Case I- Consultation is known\n" +
"      a.  Select Date, Click All\n"+
"(ii)    Case II-Patient No is known ,bt Date not \n      a.   Click on Treatment Link , Type Patient No, Doctor, Click Search \n      b.  Then follow (i)a\n" +
"(iii)   Patient Name is Known, but not Patient No or Date\n      a.  Click Treatment link, Type Patient Name, Doctor, Click Search\n      b.  Then Follow (i)a\n\n"+
" [Security: Consulting Room Permission required for Doctor.  Consulting Room - Bulk Entry required for Data Entry Operator]";
            MessageBox.Show(message, "[Help?]");
        }

        /// <summary>
        /// On each tick, re-reads the requests for dtpDate into g1 with a new adapter and DataSet;
        /// errors are swallowed, so the grid keeps its previous contents.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                cmdR.CommandText = "select_serviceRequest_entries_for_serviceRequest_page";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                // Writes a running number into column 0 for every row except the last one.
                for (int i = 0; i < (g1.RowCount - 1); i++)
                {
                    gdr = g1.Rows[i];
                    gdr.Cells[0].Value = (i + 1).ToString();
                }
                // Columns 1 and 2 are hidden from view but stay in the data source.
                g1.Columns[1].Visible = false;
                g1.Columns[2].Visible = false;
                g1.Columns[0].Width = 30;
                g1.Columns[0].HeaderText = "S#";
                g1.Columns[3].Width = 210;
                g1.Columns[3].HeaderText = "Patient";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marking every key press handled drops typed characters, so the text can still be set by
        /// code but not typed; the three handlers below do the same.
        /// </summary>
        private void txtComplaint2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtHistory2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtDiagnos2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtFinding2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

    }
}
