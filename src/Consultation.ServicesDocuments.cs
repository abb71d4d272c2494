/*
 * Handles the service-request, remarks and document-attachment controls of the consultation form,
 * along with the fee check that runs when a referral doctor is chosen. Every database call goes
 * through two shared commands: cmdR for reads and cmdW for writes. Each handler clears the
 * command's parameters and re-adds them before running a stored procedure, so calls never carry
 * parameters from an earlier one. While searchActive is set, the handlers that reload lists or
 * rebuild request text do nothing. The doctor handler writes a "CF:", "RF:" or "FC:" prefix into
 * lblFeeMsg45, and getFeeStatus reads that prefix back. Documents take this path: btnBrowse_Click
 * picks a file, btnAddImage6_Click stores it in one transaction, and g7_CellClick loads a stored
 * one back for viewing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
namespace Welsaren
{
    public partial class Consultation : Form
    {
        private void cmbService2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // One reader variable serves all three blocks. Each block closes it before the next
            // ExecuteReader on the same command.
            SqlDataReader myReader = null;
            if (!searchActive)
            {
                try
                {
                    if (!chkMyEntries2.Checked)
                    {
                        cmdR.CommandText = "select_subService_on_category_specific";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pServiceName", SqlDbType.VarChar);
                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = tabMain4.Tag.ToString();
                    }
                    else
                    {
                        // this.Tag is a colon-separated string whose field at index 2 is the
                        // doctor id. With fewer than three fields the indexing throws, the empty
                        // catch below swallows it, and the combos keep their old items.
                        string[] patient = this.Tag.ToString().Split(new char[] { ':' });
                        string doctorId = patient[2];
                        cmdR.CommandText = "select_subService_on_doctor_specific";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pServiceName", SqlDbType.VarChar);
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    }
                    if (sender == cmbService42 || sender == chkMyEntries2)
                    {
                        cmbSubService42.Items.Clear();
                        txtRequest42.Text = "";
                        // The placeholder selection skips the query. An empty service text also
                        // skips it, because Contains("") returns true.
                        if (!cmbService42.Text.Equals("-Select One-") && !txtRequest42.Text.Contains(cmbService42.Text))
                        {
                            cmdR.Parameters[0].Value = cmbService42.Text;
                            myReader = cmdR.ExecuteReader();
                            while (myReader.Read())
                            {
                                // Only the column at index 2 of each returned row is used, as the
                                // sub-service text.
                                cmbSubService42.Items.Add(myReader[2].ToString());
                            }
                            myReader.Close();
                            // The text box was emptied a few lines above, so no " ; " is added
                            // here and the request becomes just the service name.
                            if (txtRequest42.Text.Length > 0)
                                txtRequest42.AppendText(" ; ");
                            txtRequest42.AppendText(cmbService42.Text);
                        }
                        // The placeholder is added last and selected, so the list always ends with
                        // "-Select One-". cmbSubService2_SelectedIndexChanged ignores that entry.
                        cmbSubService42.Items.Add("-Select One-");
                        cmbSubService42.Text = "-Select One-";
                    }
                    if (sender == cmbService43 || sender == chkMyEntries2)
                    {
                        cmbSubService43.Items.Clear();
                        txtRequest43.Text = "";
                        if (!cmbService43.Text.Equals("-Select One-") && !txtRequest43.Text.Contains(cmbService43.Text))
                        {
                            cmdR.Parameters[0].Value = cmbService43.Text;
                            myReader = cmdR.ExecuteReader();
                            while (myReader.Read())
                            {
                                cmbSubService43.Items.Add(myReader[2].ToString());
                            }
                            myReader.Close();
                            if (txtRequest43.Text.Length > 0)
                                txtRequest43.AppendText(" ; ");
                            txtRequest43.AppendText(cmbService43.Text);
                        }
                        cmbSubService43.Items.Add("-Select One-");
                        cmbSubService43.Text = "-Select One-";
                    }
                    // Unlike the two blocks above, this one neither clears txtRequest44 nor checks
                    // for duplicates. It replaces the request text with the service name outright,
                    // and only when a real service is chosen.
                    if (sender == cmbService44 || sender == chkMyEntries2)
                    {
                        cmbSubService44.Items.Clear();
                        if (!cmbService44.Text.Equals("-Select One-"))
                        {
                            cmdR.Parameters[0].Value = cmbService44.Text;
                            myReader = cmdR.ExecuteReader();
                            while (myReader.Read())
                            {
                                cmbSubService44.Items.Add(myReader[2].ToString());
                            }
                            myReader.Close();
                            txtRequest44.Text = cmbService44.Text;
                        }
                        cmbSubService44.Items.Add("-Select One-");
                        cmbSubService44.Text = "-Select One-";
                    }
                }
                catch (Exception err) { }
            }
        }

        /// <summary>
        /// Runs when a remarks box loses focus and rewrites its text in title case under fixed
        /// en-US rules. The text is lowered first because ToTitleCase leaves all-uppercase words
        /// unchanged. For example, "CHEST PAIN" becomes "chest pain" and then "Chest Pain". Any
        /// sender other than the 42, 43 and 44 boxes is treated as txtRemarks46.
        /// </summary>
        private void txtRemarks2_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo ti = null;
                // The second argument, false, keeps the user's regional overrides from changing
                // the casing rules.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-us", false);
                ti = ci.TextInfo;
                if (sender == txtRemarks42)
                    txtRemarks42.Text = ti.ToTitleCase(ti.ToLower(txtRemarks42.Text));
                else if (sender == txtRemarks43)
                    txtRemarks43.Text = ti.ToTitleCase(ti.ToLower(txtRemarks43.Text));
                else if (sender == txtRemarks44)
                    txtRemarks44.Text = ti.ToTitleCase(ti.ToLower(txtRemarks44.Text));
                else
                    txtRemarks46.Text = ti.ToTitleCase(ti.ToLower(txtRemarks46.Text));

            }
            catch (Exception err) { }
        }

        /// <summary>
        /// Same title-casing as txtRemarks2_Leave, applied to the request boxes. Here too, any
        /// unmatched sender falls through to txtRequest46.
        /// </summary>
        private void txtRequest2_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo ti = null;
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-us", false);
                ti = ci.TextInfo;
                if (sender == txtRequest42)
                    txtRequest42.Text = ti.ToTitleCase(ti.ToLower(txtRequest42.Text));
                else if (sender == txtRequest43)
                    txtRequest43.Text = ti.ToTitleCase(ti.ToLower(txtRequest43.Text));
                else if (sender == txtRequest44)
                    txtRequest44.Text = ti.ToTitleCase(ti.ToLower(txtRequest44.Text));
                else
                    txtRequest46.Text = ti.ToTitleCase(ti.ToLower(txtRequest46.Text));

            }
            catch (Exception err) { }
        }

        /// <summary>
        /// Appends the chosen sub-service to the matching request box, using ";" with no spaces,
        /// unlike the " ; " the service handler uses. For example, request "X-Ray" plus sub-service
        /// "Chest PA" gives "X-Ray;Chest PA". The placeholder is skipped, as is any name that
        /// already appears anywhere in the text, since Contains matches substrings.
        /// </summary>
        private void cmbSubService2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == cmbSubService42)
                {
                    if (!cmbSubService42.Text.Equals("-Select One-") && !txtRequest42.Text.Contains(cmbSubService42.Text))
                    {
                        if (txtRequest42.Text.Length > 0)
                            txtRequest42.AppendText(";");
                        txtRequest42.AppendText(cmbSubService42.Text);
                    }
                }
                else if (sender == cmbSubService43)
                {
                    if (!cmbSubService43.Text.Equals("-Select One-") && !txtRequest43.Text.Contains(cmbSubService43.Text))
                    {
                        if (txtRequest43.Text.Length > 0)
                            txtRequest43.AppendText(";");
                        txtRequest43.AppendText(cmbSubService43.Text);
                    }
                }
                else if (sender == cmbSubService44)
                {
                    if (!cmbSubService44.Text.Equals("-Select One-") && !txtRequest44.Text.Contains(cmbSubService44.Text))
                    {
                        if (txtRequest44.Text.Length > 0)
                            txtRequest44.AppendText(";");
                        txtRequest44.AppendText(cmbSubService44.Text);
                    }
                }

            }
            catch (Exception err) { }
        }

        /// <summary>
        /// Clears the "Remarks" placeholder text when a remarks box gains focus. The comparison
        /// upper-cases the text, so "remarks" or "REMARKS" are cleared too. Any other text is kept.
        /// An unmatched sender falls through to txtRemarks46.
        /// </summary>
        private void txtRemarks1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtRemarks4)
                {
                    if (txtRemarks4.Text.ToUpper().Equals("REMARKS"))
                        txtRemarks4.Text = "";
                }
                else if (sender == txtRemarks42)
                {
                    if (txtRemarks42.Text.ToUpper().Equals("REMARKS"))
                        txtRemarks42.Text = "";
                }
                else if (sender == txtRemarks43)
                {
                    if (txtRemarks43.Text.ToUpper().Equals("REMARKS"))
                        txtRemarks43.Text = "";
                }
                else if (sender == txtRemarks44)
                {
                    if (txtRemarks44.Text.ToUpper().Equals("REMARKS"))
                        txtRemarks44.Text = "";
                }
                else
                {
                    if (txtRemarks46.Text.ToUpper().Equals("REMARKS"))
                        txtRemarks46.Text = "";
                }

            }
            catch (Exception err) { }
        }

        /// <summary>
        /// Reloads the referral doctor list for the date in dtpDate45, always for the "GENERAL"
        /// session. Each doctor becomes a DataItem pairing employeeId with the employee name. A
        /// placeholder item with id 0 goes last and is selected.
        /// </summary>
        private void dtpVisitDate2_ValueChanged(object sender, EventArgs e)
        {
            SqlDataReader myReader = null;
            if (!searchActive)
            {
                try
                {
                    cmbDoctor45.Items.Clear();
                    cmdR.CommandText = "select_dutyDoctors_all";
                    cmdR.Parameters.Clear();
                    // Only the date reaches the procedure, since the long date string carries no
                    // time part.
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate45.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pSession", SqlDbType.VarChar).Value = "GENERAL";
                    myReader = cmdR.ExecuteReader();
                    while (myReader.Read())
                    {
                        // If an employeeId does not parse, the empty catch ends the loop and the
                        // list stays partly filled, without the placeholder.
                        cmbDoctor45.Items.Add(new DataItem(int.Parse(myReader["employeeId"].ToString()), myReader["employee"].ToString()));
                    }
                    myReader.Close();
                    cmbDoctor45.Items.Add(new DataItem(0, "-Select One-"));
                    cmbDoctor45.Text = "-Select One-";
                }
                catch (Exception err)
                {
                }
            }
        }

        /// <summary>
        /// Returns the main tab control to its first page.
        /// </summary>
        private void btnHome2_Click(object sender, EventArgs e)
        {
            tab.SelectedIndex = 0;
        }

        /// <summary>
        /// Discards every typed character, so a doctor can only be picked from the list.
        /// </summary>
        private void cmbDoctor2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Rebuilds txtRequest4 from scratch out of the checked tests, group tests first and then
        /// single tests, joined with " ; ". For example, "Lipid Profile" checked in the group list
        /// and "FBS" in the single list give "Lipid Profile ; FBS". Anything typed into the box by
        /// hand is overwritten.
        /// </summary>
        private void chkGroupTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                txtRequest4.Text = "";
                try
                {
                    for (int counter = 0; counter < chkGroupTest.CheckedItems.Count; counter++)
                    {
                        if (txtRequest4.Text.Length > 0)
                            txtRequest4.AppendText(" ; ");
                        txtRequest4.AppendText(chkGroupTest.CheckedItems[counter].ToString());
                    }
                    for (int counter = 0; counter < chkSingleTest.CheckedItems.Count; counter++)
                    {
                        if (txtRequest4.Text.Length > 0)
                            txtRequest4.AppendText(" ; ");
                        txtRequest4.AppendText(chkSingleTest.CheckedItems[counter].ToString());
                    }

                }
                catch (Exception err)
                {
                }
            }
        }

        /// <summary>
        /// Builds the usage instructions as one string and shows it in a message box; nothing else
        /// is changed.
        /// </summary>
        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String msg = "";
            msg += "I.  How to Add Consultation Details of a Patient\n\n";
            msg += "(i)  Click on  Token No of the Patient\n";
            msg += "(ii)  Select Complaint, Patient History, Clinical Findings and Diagnosis \n";
            msg += "(iii)  For Treatment Select Brand Name/Product Name of Medicine,  Course, Dosage etc\n";
            msg += "(iv)  Finally Click OK\n\n";

            msg += "II.  How to refer the Patient to Laboratory , Radiology, \n";
            msg += "      Minor Procedure, other Doctors, Surgery or to admit as Inpatient, Admission etc\n\n";
            msg += "(i)  Click on Service Request [Ensure Patient Name is shown on the top of the Page]\n";
            msg += "(ii)    a.  Reference to  Lab-Put  tick against  Group Test/Single Test \n";
            msg += "        b.  Refer to Radiology - Select Service Name, Sub Service Name, type Request \n";
            msg += "            (type anything as necessary)\n";
            msg += "        c.  Follow same steps for Minor Procedure and Other Tests\n";
            msg += "        d.  Refer to Other Doctors\n";
            msg += "            Select Consultation Date, Name of Doctor etc\n";
            msg += "        e.  Refer to Surgery Department,Surgery Name etc\n";
            msg += "(iii)  Finally Click OK\n\n";

            msg += "III.    How to get consulted Patients on the Same Date/Previous Date\n\n";
            msg += "(i)   Put Mark on all\n";
            msg += "(ii)   Select Date and Click Search\n\n";

            msg += "IV.   How to get Today's Reference List\n\n";
            msg += "       Click on Reference Button\n\n";

            msg += "V.   How to get an  Old Patient's Page\n\n";

            msg += "(i)  Case I- Consultation is known\n";
            msg += "      a.  Select Date, Click All\n";
            msg += "(ii)    Case II-Patient No is known ,bt Date not \n";
            msg += "      a.   Click on Treatment Link , Type Patient No, Doctor, Click Search \n";
            msg += "      b.  Then follow (i)a\n";
            msg += "(iii)   Patient Name is Known, but not Patient No or Date\n";
            msg += "      a.  Click Treatment link, Type Patient Name, Doctor, Click Search\n";
            msg += "      b.  Then Follow (i)a";

            msg += "\n\n [Security: Consulting Room Permission required for Doctor.  Consulting Room - Bulk Entry required for Data Entry Operator]";

            MessageBox.Show(msg, "[Help?]");
        }

        /// <summary>
        /// Typed characters are discarded, so the complaint box cannot be edited from the keyboard.
        /// </summary>
        private void txtComplaint2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Discards typed characters for the history box in the same way.
        /// </summary>
        private void txtHistory2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Discards typed characters for the diagnosis box in the same way.
        /// </summary>
        private void txtDiagnos2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Discards typed characters for the findings box in the same way.
        /// </summary>
        private void txtFinding2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Switches the main tab control to tabPage6.
        /// </summary>
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            tab.SelectedTab = tabPage6;
        }


        /// <summary>
        /// Checking the box deletes the document of the grid's current row; unchecking it does
        /// nothing. Cell 1 holds text of the form "name-serial", and the part after the first '-'
        /// is the serial. Cell 4 holds the consultation id. After the delete, the preview is
        /// cleared and the box is disabled until g7_CellClick enables it for another row.
        /// </summary>
        private void chkRemoveDocument_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRemoveDoc6.Checked)
            {
                try
                {
                    string[] consultImage = g6.CurrentRow.Cells[1].Value.ToString().Split(new char[] { '-' });
                    cmdW.CommandText = "remove_consultImage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g6.CurrentRow.Cells[4].Value.ToString();
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = consultImage[1];
                    cmdW.ExecuteNonQuery();
                    picPhoto6.Image = null;
                    chkRemoveDoc6.Enabled = false;
                    chkRemoveDoc6.Enabled = false;
                }
                catch (Exception err) { }
            }
        }

        /// <summary>
        /// Attaches the chosen file to a consultation. Checks run in this order: system date,
        /// document type, file size, then patient. If clickedId is 0, no consultation exists yet,
        /// so a token row and a consultation row are created first. Those inserts and the image
        /// save share one transaction, so they commit or roll back together.
        /// </summary>
        private void btnAddImage6_Click(object sender, EventArgs e)
        {
            string[] fileName = null;
            byte[] productImage = null;
            // The patient group from lblDetails4.Tag is sent as @pPatientType for both the token
            // lookup and the new rows.
            string patientGroup = lblDetails4.Tag.ToString();
            string msg = "";
            string doctorId,tockenNo, patientId, dt;
            doctorId = "0";
            tockenNo = "0";
            
            patientId = txtPatientNo4.Tag.ToString();

            // A result of "0" from CModule.dateTimeId is treated as a bad system date. Any other
            // value is later saved as @pLmyDateId on the new consultation.
            dt = CModule.dateTimeId();
            if (dt.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (cmbImageType6.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Specify Document Type [Ex. Case Sheet, Lab Result]", "Document Type Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                string uploadFile = "";


                // fileName first holds the this.Tag fields: index 2 is the doctor id and index 5
                // the consultation id. It is later overwritten with the parts of the file path.
                fileName = this.Tag.ToString().Split(new char[] { ':' });
                doctorId = fileName[2];
                clickedId = int.Parse(fileName[5]);

                // While the box still shows the "<File Name>" placeholder, the method ends here
                // without saving or showing a message.
                if (!txtDocumentFile6.Text.Equals("<File Name>"))
                {
                    uploadFile = txtDocumentFile6.Text;
                    FileInfo fInfo = new FileInfo(uploadFile);
                    Int64 fileSize = fInfo.Length;
                    // picPhoto6.Tag holds the limit in KB, counted as 1000 bytes each. For
                    // example, Tag "50" allows 50000 bytes, and a 62000-byte file is reported as
                    // "62 KB" and rejected.
                    if (fileSize > (1000 * int.Parse(picPhoto6.Tag.ToString())))
                    {
                        msg = "Current File Size: " + (fileSize / 1000).ToString() + " KB";
                        msg += "\nAllowed File Size: " + picPhoto6.Tag.ToString() + " KB [See Hospital Settings to Change this]";
                        msg += "\nBest File Size: below 30/40/50 KB for Less Storage Requirement\nSo, Try Different Scan Parameters to reduce File Size, without Loosing Readability";
                        MessageBox.Show(msg, "[File Size Exceeds Limit to UpLoad!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (patientId.Equals("0") || patientId.Equals(""))
                    {
                        MessageBox.Show("Patient Details Missing.. [Select Patient from Main Page]", "[Document Uploading!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SqlDataReader myReader;
                    // The next token number is read before the transaction starts. If no row comes
                    // back, tockenNo stays "0".
                    if (clickedId == 0)  //Add New Consultation
                    {
                        cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                        cmdR.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientGroup;
                        myReader = cmdR.ExecuteReader();
                        if (myReader.Read())
                        { tockenNo = myReader["next"].ToString(); }
                        myReader.Close();
                    }
                    // Both file kinds are read the same way: the whole file goes into
                    // productImage, and the last '\\'-separated part of the path becomes the
                    // stored file name.
                    if (optImage.Checked)
                    {
                        FileStream fs = new FileStream(txtDocumentFile6.Text, FileMode.Open, FileAccess.Read);
                        productImage = new byte[fs.Length];
                        fs.Read(productImage, 0, Convert.ToInt32(fs.Length));
                        fileName = txtDocumentFile6.Text.Split(new char[] { '\\' });
                    }
                    else if (optDocument6.Checked)
                    {
                        FileStream fs = new FileStream(txtDocumentFile6.Text, FileMode.Open, FileAccess.Read);
                        productImage = new byte[fs.Length];
                        fs.Read(productImage, 0, Convert.ToInt32(fs.Length));
                        fileName = txtDocumentFile6.Text.Split(new char[] { '\\' });
                    }
                    // The transaction is opened on DbModule.con and attached to cmdW, so every
                    // write below belongs to it until Commit or Rollback.
                    SqlTransaction myTrans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = myTrans;
                    try
                    {
                        if (clickedId == 0)
                        {
                            // A token id of "0" asks the procedure to add a row. ExecuteScalar
                            // returns the new id, which is kept in tockenId for the consultation
                            // row.
                            cmdW.CommandText = "add_edit_tockenRegister";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = "0";
                            cmdW.Parameters.Add("@pTockenNo", SqlDbType.SmallInt).Value = tockenNo;
                            cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientGroup;
                            cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = (int)cFeeStatus.NEW;
                            cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            tockenId = int.Parse(cmdW.ExecuteScalar().ToString());

                            //record consultation accounting
                            cmdW.CommandText = "add_edit_consultRegister";   //add new consultation
                            // ExecuteScalar returns the new consultation id, which replaces
                            // clickedId so the image is saved under this new consultation.
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = "0";
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                            cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = tockenId;
                            cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory4.Text;
                            cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientGroup;
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dt;
                            clickedId = int.Parse(cmdW.ExecuteScalar().ToString());
                            // Marks the token as consulted ("Y") and links it to the new
                            // consultation id.
                            cmdW.CommandText = "update_tockenRegister_on_consiltId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = clickedId;
                            cmdW.Parameters.Add("@pConsulted", SqlDbType.VarChar, 1).Value = "Y";
                            cmdW.ExecuteNonQuery();
                        }
                        // Saves the file bytes under clickedId. An empty txtSl6 sends serial "0".
                        // Type "NA" is only sent for the placeholder, which the earlier check has
                        // already rejected.
                        cmdW.CommandText = "manage_consultImage";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pConsultId", SqlDbType.Int).Value = clickedId;
                        cmdW.Parameters.Add("@pImageFile", SqlDbType.Image).Value = productImage;
                        cmdW.Parameters.Add("@pFilename", SqlDbType.VarChar, 50).Value = fileName[fileName.Length - 1];
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = txtSl6.Text.Equals("") ? "0" : txtSl6.Text;
                        cmdW.Parameters.Add("@pImgType", SqlDbType.VarChar).Value = cmbImageType6.Text.Equals("-Select One-") ? "NA" : cmbImageType6.Text;
                        cmdW.ExecuteNonQuery();

                        // Only after the commit is the document list reloaded for the patient and
                        // the entry controls reset. The add button stays disabled until another
                        // file is browsed.
                        myTrans.Commit();
                        MessageBox.Show("OK, Document Attached..", "[Case Sheet/Test Result]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        loadImageList(patientId);

                        //clear image part
                        picPhoto6.Image = null;
                        txtSl6.Text = "";
                        txtDocumentFile6.Text = "<File Name>";
                        // cmbImageType6.Tag holds the default text that the type combo is reset
                        // to.
                        cmbImageType6.Text = cmbImageType6.Tag.ToString();
                        btnAddImage6.Enabled = false;
                    }
                    catch (Exception error)
                    {
                        myTrans.Rollback();
                        // Rolls back every write of this upload and shows the last 50 characters
                        // of the exception text.
                        msg = error.ToString().Substring(error.ToString().Length - 50, 50) ;
                        MessageBox.Show(msg, "[Error Occured!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception err) { MessageBox.Show(err.Message, "[Document Uploading!]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Lets the user pick the file to upload; the mode comes from the option buttons. In
        /// document mode only PDFs are offered, and the chosen file is opened for viewing. In image
        /// mode JPG or PNG files are offered and shown in picPhoto6. Either way, the add button is
        /// enabled only when the dialog returns OK. With neither option checked, nothing happens.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (optDocument6.Checked)
            {
                try
                {
                    opnPassportFile.Filter = "[PDF]|*.pdf";
                    DialogResult result = opnPassportFile.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        txtDocumentFile6.Text = opnPassportFile.FileName;
                        Process pConvertor = new Process();
                        // The file path is given as the process file name, so the shell opens the
                        // PDF with its associated program.
                        ProcessStartInfo iPdfArgs = new ProcessStartInfo(txtDocumentFile6.Text);
                        pConvertor.StartInfo = iPdfArgs;
                        pConvertor.Start();

                        btnAddImage6.Enabled = true;
                    }
                }
                catch (Exception err) { }
            }
            else if (optImage.Checked)
            {
                try
                {
                    opnPhotoFile.Filter = "JPG (*.jpg,*.jpeg)|*.jpg;*.jpeg|PNG (*.png)|*.png";
                    DialogResult result = opnPhotoFile.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        txtDocumentFile6.Text = opnPhotoFile.FileName;
                        Image newImage = Image.FromFile(opnPhotoFile.FileName);
                        picPhoto6.Image = newImage;
                        btnAddImage6.Enabled = true;
                    }
                }
                catch (Exception err) { }
            }
        }

        /// <summary>
        /// Works out the fee label for the chosen referral doctor and date. It reads the next token
        /// number, then that doctor's fee rules, and, if the patient is known, the last paid visit
        /// and the free-visit count. Example: validVisits 3, validDays 15 and totalFreeOps 1 give
        /// totalConsult 2. If the last paid visit was 10 days ago, 2 &lt; 3 and 10 &lt;= 15, so the
        /// label reads "FC: 0.00". At 20 days it shows "RF:" with reConsultingFee.
        /// </summary>
        private void cmbDoctor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pId = 0;
            string fee = "0";
            string oldFee = "0";
            SqlDataReader myReader = null;
            string consultingFee = "0";
            string validVisits = "0";
            string validDays = "0";
            string reConsultingFee = "0";
            string reValidVisits = "0";
            string reValidDays = "0";
            // This fixed date stands for "no previous paid visit". It is compared again before the
            // revisit rules are applied.
            DateTime lastConsultDt = DateTime.Parse("2010-01-01");
            int totalConsult = 0;
            int noOfDays = 0;
            if (!searchActive)
            {
                if (!cmbDoctor45.Text.Equals("-Select One-"))
                {
                    try
                    {
                        DataItem drDetail = (DataItem)cmbDoctor45.SelectedItem;                       
                        string doctorId = drDetail.idField.ToString();                        
                     
                        // Looks up the patient id by gPatientNo, doubling single quotes for the
                        // SQL text. A null number is searched as empty.
                        pId = int.Parse(DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + (this.gPatientNo ?? "").Replace("'", "''") + "'"));
                        //find total consultation on the doctor on the given day
                        cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor";
                        // The "next" column read into fee is the next token number, which the
                        // label shows after "T#:".
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate45.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.VarChar).Value = doctorId;
                        myReader = cmdR.ExecuteReader();
                        if (myReader.Read())
                        { fee = myReader["next"].ToString(); }
                        myReader.Close();
                        
                        // The fee rules are loaded only when the sender is cmbDoctor45. Otherwise
                        // they keep their "0" defaults.
                        if (sender == cmbDoctor45)
                        {
                            cmdR.CommandText = "get_consultation_details_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                            // @pDc is 2 when fmtStr formats two decimals and 3 otherwise.
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}")) ? 2 : 3;
                            myReader = cmdR.ExecuteReader();
                            if (myReader.Read())
                            {
                                consultingFee = myReader["ConsultingFee"].ToString();
                                validVisits = myReader["validVisits"].ToString();
                                validDays = myReader["validDays"].ToString();
                                reConsultingFee = myReader["reConsultingFee"].ToString();
                                reValidVisits = myReader["reValidVisits"].ToString();
                                reValidDays = myReader["reValidDays"].ToString();
                                toolTip1.SetToolTip(cmbDoctor45, myReader["opDays"].ToString());
                            }
                            myReader.Close();
                        }
                        
                        // The patient-based fee check runs only when the lookup above found a
                        // patient id above 0.
                        if (pId > 0)
                        {
                            cmdR.CommandText = "get_patient_details_on_patientNo_or_phoneNo_for_booking_bulk";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.gPatientNo;
                            cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate45.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                            myReader = cmdR.ExecuteReader();
                            if (myReader.Read())
                            {
                                // A first visit keeps the full consulting fee, shown with the
                                // "CF:" prefix.
                                oldFee = consultingFee;
                                lblFeeMsg45.Text = "CF: " + oldFee + ",  T#: " + fee;
                                lastConsultDt = DateTime.Parse(myReader["lastOpDateOnPayment"].ToString());
                                // totalConsult counts the free visits so far plus this one.
                                totalConsult = int.Parse(myReader["totalFreeOps"].ToString()) + 1;
                            }
                            myReader.Close();
                            if (lastConsultDt.CompareTo(DateTime.Parse("2010-01-01")) != 0)  //not first consultation
                            {
                                TimeSpan diffTime = dtpDate45.Value - lastConsultDt;
                                noOfDays = diffTime.Days;
                                oldFee = reConsultingFee;
                                // With both limits set, a free visit needs both the visit count
                                // and the day count within range. With only one set, only that one
                                // is checked. When both are 0, the last branch is free only if
                                // noOfDays is 0 or less.
                                if (int.Parse(validVisits) > 0 && int.Parse(validDays) > 0)
                                {
                                    if (totalConsult < int.Parse(validVisits) && noOfDays <= int.Parse(validDays))
                                    {
                                        oldFee = String.Format(fmtStr, 0);    //then free consultation
                                    }
                                }
                                else if (int.Parse(validVisits) > 0)
                                {
                                    if (totalConsult < int.Parse(validVisits))
                                    {
                                        oldFee = String.Format(fmtStr, 0);    //then free consultation
                                    }
                                }
                                else
                                {
                                    if (noOfDays <= int.Parse(validDays))
                                    {
                                        oldFee = String.Format(fmtStr, 0);    //then free consultation
                                    }
                                }
                                // The prefix is "RF:" for a positive revisit fee and "FC:" when
                                // the formatted fee parses to 0.
                                lblFeeMsg45.Text = ((float.Parse(oldFee) > 0) ? "RF: " : "FC: ") + oldFee + ",  T#: " + fee;  //so, decide fee of the sessional consultation
                            }
                        }

                    }
                    catch (Exception err) { MessageBox.Show(err.Message.ToString()); }
                }
            }
        }
        /// <summary>
        /// Turns the lblFeeMsg45 prefix into a cFeeStatus value. "FC" is checked first and gives
        /// FREE. Otherwise "CF" gives BILLED, and any other text, including "RF" or an empty label,
        /// gives REVISITED.
        /// </summary>
        private int getFeeStatus()
        {
            int v = 0;
            string[] info;
            info = lblFeeMsg45.Text.Split(new char[] { ',' });
            info = info[0].Split(new char[] { ':' });
            try
            {
                if (lblFeeMsg45.Text.Contains("FC"))
                    v = (int)(cFeeStatus.FREE);
                else
                    v = (lblFeeMsg45.Text.Contains("CF")) ? (int)(cFeeStatus.BILLED) : (int)(cFeeStatus.REVISITED);
            }
            catch (Exception err) { }
            return v;

        }

        /// <summary>
        /// Loads the clicked document of grid g6 into the entry controls. The last row index is
        /// excluded. Values are read from CurrentRow, and the same "name-serial" text in cell 1
        /// supplies the serial number.
        /// </summary>
        private void g7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g6.RowCount - 1)
                {
                    string[] consultImage = g6.CurrentRow.Cells[1].Value.ToString().Split(new char[] { '-' });
                    gpbScanPanel.Text = "[" + consultImage[0] + "]  [Click Browse.., finally Click OK]";
                    txtSl6.Text = consultImage[1];
                    cmbImageType6.Text = g6.CurrentRow.Cells[2].Value.ToString();
                    // Adding stays disabled and removal is enabled, which is what
                    // chkRemoveDocument_CheckedChanged needs.
                    btnAddImage6.Enabled = false;
                    chkRemoveDoc6.Enabled = true;

                    cmdR.CommandText = "select_consultImage";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g6.CurrentRow.Cells[4].Value.ToString();
                    cmdR.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = txtSl6.Text;
                    SqlDataReader myReader = cmdR.ExecuteReader();
                    if (myReader.Read())
                    {
                        byte[] fileContent = (byte[])myReader["imageFile"];
                        // The local path is the printingMedia folder plus the stored file name.
                        txtDocumentFile6.Text = printingMedia + "\\" + Path.GetFileName(myReader["fFilename"].ToString());

                        // ".jp" matches both .jpg and .jpeg. Image files are shown straight from
                        // the stored bytes and switch the options to image mode.
                        if (txtDocumentFile6.Text.ToLower().Contains(".jp") || txtDocumentFile6.Text.ToLower().ToLower().Contains(".png"))
                        {
                            MemoryStream stream = new MemoryStream((byte[])(myReader["imageFile"]));
                            picPhoto6.Image = Image.FromStream(stream);
                            picPhoto6.SizeMode = PictureBoxSizeMode.StretchImage;
                            picPhoto6.Refresh();
                            optDocument6.Checked = false;
                            optImage.Checked = true;

                        }
                        else
                        {
                            // Any other file is written to the local path, replacing an existing
                            // file of that name, then opened with its associated program, and the
                            // options switch to document mode.
                            FileStream fs = new FileStream(txtDocumentFile6.Text, FileMode.Create, FileAccess.ReadWrite);
                            BinaryWriter bw = new BinaryWriter(fs);
                            bw.Write(fileContent);
                            bw.Close();
                            Process pConvertor = new Process();
                            ProcessStartInfo iPdfArgs = new ProcessStartInfo(txtDocumentFile6.Text);
                            pConvertor.StartInfo = iPdfArgs;
                            pConvertor.Start();
                            picPhoto6.Image = null;
                            optDocument6.Checked = true;
                            optImage.Checked = false;
                        }

                    }
                    // The reader is closed after either branch, before cmdR is used again.
                    myReader.Close();

                }
            }
            catch (Exception err) { }
        }

        /// <summary>
        /// Allows only digits and backspace (char 8) in the serial box.
        /// </summary>
        private void txtSl6_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) //then only numbers are allowed here
                {
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Resets the image entry controls and enables the add button. The file box is left empty
        /// rather than set back to "&lt;File Name&gt;".
        /// </summary>
        private void btnClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                picPhoto6.Image = null;
                txtSl6.Text = "";
                txtDocumentFile6.Text = "";
                btnAddImage6.Enabled = true;
                cmbImageType6.Text = cmbImageType6.Tag.ToString();

            }
            catch (Exception err) { }
        }
    }
}
