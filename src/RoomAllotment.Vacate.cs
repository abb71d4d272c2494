/*
 * Handles vacating allotted beds, polling the day's admission requests into g2, looking up a
 * patient's current room and details on a second panel, changing an admitted patient's status, and
 * sending an SMS about an allotment. Grid clicks and search buttons fill form controls, and later
 * button handlers read those controls back. Reads go through the shared command cmdR; writes go
 * through cmdW inside a transaction begun on DbModule.con. btnChangeStatus_Click depends on
 * btnSearchPatientNo2_Click running first, because it compares the patient number with
 * oldPatientNo2, which that search sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace Welsaren
{
    public partial class RoomAllotment : Form
    {
        /// <summary>
        /// Sends the given text to the number shown in lblPhone with one HTTP GET and shows the raw
        /// response body; any exception from the request or the read is caught and nothing is
        /// shown.
        /// </summary>
        private void SendSms(String sms)
        {
            // Only the length of the phone label is checked, so any 10-character text passes;
            // nothing is sent otherwise.
            if (lblPhone.Text.Length != 10) {
                MessageBox.Show("Mobile# is not 10 digits/SMS [Min 5 Chars] not typed..");
                return; 
            }
            
                
            String strM;
            String strR = "";
    
            // The recipient comes from lblPhone and the text from the sms argument; both are
            // concatenated into the query string as they are.
            strM = "http://sms.aventsms.com/SendSms.aspx?username=YOUR_USERNAME&password=YOUR_PASSWORD" + "&to=" + lblPhone.Text + "&from=YOUR_SENDER_ID&message=" + sms;
            HttpWebRequest sreq = (HttpWebRequest)WebRequest.Create(strM);
           
            try
            {
                // GetResponse throws a WebException for error status codes, so the "OK.." box
                // appears only when the service answers with success.
                HttpWebResponse hhh = (HttpWebResponse)sreq.GetResponse();
                StreamReader stHttpResponse = new StreamReader(hhh.GetResponseStream());
                strR = stHttpResponse.ReadToEnd();
                stHttpResponse.Close();
                MessageBox.Show(strR,"OK..");
            }
            catch (Exception) 
            {}
        
        }
        /// <summary>
        /// Loads the clicked admission request: column 3 of the row becomes the patient number, the
        /// patient search runs, and column 8 is parsed into requestId.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The last row is skipped; it is the grid's blank new-row line when adding rows is
                // allowed, and clicks on headers (RowIndex -1) are ignored too.
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {
                    clearControls(false, true, false, false, false, false);
                    txtPatientNo.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    // The search runs before requestId is set, so if it or the parse throws, the
                    // empty catch leaves requestId at its previous value.
                    btnSearchPatientNo_Click(sender, e);
                    requestId = int.Parse(g2.CurrentRow.Cells[8].Value.ToString());
                }
            }
            catch (Exception) {}
        }

        private void txtPatientNo_Leave(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Static usage text only; nothing here reads or changes form state.
            string str = "I. To Add Room Allotment Details--\n\n" +
                  "1. Type either Patient No or IP No and Click Search Button\n\n2. Select Block, Category, Room and Bed\n\n" +
                  "3. Finally Click OK.\n\n\n" +
                  "II. To Change/Remove Room Allotment Details-\n\n" +
                  "1. Type either Patient No or IP No and Click Search Button\n\n" +
                  "2. Click on S# in the List\n\n" +
                  "3. Make Changes and Click on Edit Button\n\n" +
                  "4. To Remove Details Click on S# & press Remove Button.\n\n\n" +
                  "III. To Add new Room Category-\n\n * Select Room categories from menu & follow the instruction\n\n\n " +
                  "IV. To Add new Room\n\n * Select New Room from menu & follow the instruction\n\n\n         [Note: IP# is generated automatically when OK is Clicked..]";
            MessageBox.Show(str, "[Help?]");
        }

        private void txtFee_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Only Numeric Allowed
            if (!Char.IsDigit(e.KeyChar) && ((Int32)e.KeyChar) != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                // Digits, backspace (character code 8), '.' and '-' get through; setting Handled
                // drops any other key before it reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the allotment SMS from the selected room, category, start date and start hour,
        /// then sends it only if the user confirms.
        /// </summary>
        private void cmdSendSms_Click(object sender, EventArgs e)
        {
            string strAmPm="";
            try
            {
                // The hour label comes from nudFromTime: 9 gives "9AM", 12 gives "12PM", 15 gives
                // 15 % 12 = 3 and so "3 PM" with a space, and 0 gives "0AM".
                if (nudFromTime.Value < 12) strAmPm = nudFromTime.Value + "AM";
                else if (nudFromTime.Value == 12) strAmPm = nudFromTime.Value + "PM";
                else strAmPm = (nudFromTime.Value % 12) + " PM";
                string sMs = "You are alloted Room No:" + cmbRoomNo.Text + " [" + cmbRoomCategory.Text + "] from " + dtpFromDate.Text + " " + strAmPm + ". Contact Office";
                if (MessageBox.Show("Send SMS, Continue?\n\n" + sMs, "Send SMS!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    SendSms(sMs);
            }
            catch (Exception) { }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each tick reloads g2 with the ADMIT-type service requests for CModule.systemDate,
        /// replacing the grid's DataSource with a new table.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();
                cmdR.CommandText = "select_serviceRequest_details_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "ADMIT";
                // The date is passed as the long-date text of the system date into a SmallDateTime
                // parameter, so the time of day is not part of the filter.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g2.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                // A failing query shows a message box on every tick for as long as the timer stays
                // enabled.
                MessageBox.Show(ex.Message.ToString());
            }

        }

        private void label34_Click(object sender, EventArgs e)
        {

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the sixth clearControls flag is set here; no query runs.
                clearControls(false, false, false, false, false, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Vacates the stay selected in g1 after two confirmations. It refuses while the
        /// allotment's expiry is still ahead, resolves the IP id from txtIpNo, and scans the other
        /// g1 rows to pick a room option. Then, in one transaction, it marks the bed, updates the
        /// IP register and flags the bed-register row as vacated.
        /// </summary>
        private void btnVacate_Click(object sender, EventArgs e)
        {
            // The bed of the clicked stay, which g1_CellClick put in the bed list.
            string bNo = cmbBedNo.Text;

            string patientId = "0";
            string str="";
            // CModule.dateTimeId returns "0" when the system date is not usable, and that is
            // checked right away.
            string lmyDateId = CModule.dateTimeId();
            string sTreatment = "Y", sRoomOption = "";
            int nFilledBeds = 0;
            DataGridViewRow gg = null;
            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // Two nested Yes prompts; answering No to either one leaves the database and the grid
            // unchanged.
            if (MessageBox.Show("Vacate Allotted Room/Bed.  Are you sure?", "[Vacate Room#:" + g1.CurrentRow.Cells[rn].Value.ToString() + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == 
                DialogResult.Yes)
                if (MessageBox.Show("Once Vacated, only Re-allotment is Possible, and cannot be Edited back.  Are you absolutely sure to Vacate", "[Vacate Room#:" + g1.CurrentRow.Cells[rn].Value.ToString() + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
                {
                    // The td cell holds the expiry as "date:hour". Part 0 is parsed as a date and
                    // part 1 as a number compared with CModule.getNow(); any further parts are
                    // ignored.
                    string[] sDateTime = g1.CurrentRow.Cells[td].Value.ToString().Split(':');

                    TimeSpan diff;
                    // Both sides are parsed from date-only text, so diff.Days is the whole number
                    // of days the expiry date lies after today.
                    diff = DateTime.Parse(sDateTime[0]) - DateTime.Parse(CModule.systemDate.ToLongDateString());
                    int diffDays = diff.Days;
                    // A future date blocks vacating. So does today with a later hour: expiry hour
                    // 18 against a current 15 is refused, while 18 against 20 goes ahead.
                    if (diffDays > 0 || (diffDays == 0 && float.Parse(sDateTime[1]) > float.Parse(CModule.getNow())))
                    {
                        str = "Room/Bed alloted to "+sDateTime[0]+" at "+sDateTime[1]+" hours.";
                        MessageBox.Show(str + "  So, Change Allotment Expiry Date/Time to Current Date & Time, then Vacate"
                            , "[Vacating] before Allotment Expiry!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                    try
                    {
                        // The category's treatment flag decides which rows count as filled below;
                        // if it is neither CModule.Y nor CModule.N, sRoomOption stays empty.
                        sTreatment = DbModule.getSingleFieldT("roomcategories", "treatment", "category='" + cmbRoomCategory.Text.Replace("'", "''") + "'");                        
                        if (!txtIpNo.Text.Equals(""))
                        {
                            cmdR.CommandText = "get_ipId_on_ipNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo.Text;
                            // ExecuteScalar returns null when no row matches; ToString then
                            // throws, the catch shows the message, and nothing is written.
                            patientId = cmdR.ExecuteScalar().ToString();
                        }
                        else
                        {
                            str="Patient is Admitted, so Give current IP#, to Change Details..";
                            MessageBox.Show(str, "IP# Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString()); return;
                    }
                    // The transaction begins only after every check passes, so the three writes
                    // below commit together or not at all.
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;

                    // Check if any more beds are filled in that room
                    if (sTreatment.Equals(CModule.Y) || sTreatment.Equals(CModule.N))
                    {
                        // The scan stops at the first match, so nFilledBeds ends as 0 or 1. For
                        // treatment Y it looks for a not-vacated row whose tm is N; for treatment
                        // N, a not-vacated row whose tm is Y.
                        for (int i = 0; i < g1.RowCount-1; i++)
                        {
                            gg = g1.Rows[i];
                            if (sTreatment.Equals(CModule.Y))
                            {
                                if (gg.Cells[tm].Value.ToString().Equals(CModule.N) && gg.Cells[vd].Value.ToString().Equals(CModule.N))
                                {
                                    nFilledBeds++; break;
                                }
                            }
                            else if (sTreatment.Equals(CModule.N))
                            {
                                if (gg.Cells[tm].Value.ToString().Equals(CModule.Y) && gg.Cells[vd].Value.ToString().Equals(CModule.N))
                                {
                                    nFilledBeds++; break;
                                }
                            }
                        }
                    }
                    // Option mapping: treatment Y gives "X" if such a row exists, else "Z";
                    // treatment N gives "2" if one exists, else "Z".
                    if (sTreatment.Equals(CModule.Y)) sRoomOption = nFilledBeds > 0 ? "X" : "Z";
                    else if (sTreatment.Equals(CModule.N)) sRoomOption = nFilledBeds > 0 ? "2" : "Z";

                    try
                    {
                        cmdW.CommandText = "update_beds";
                        cmdW.Parameters.Clear();
                        // The bed text goes into an Int parameter and is converted when the
                        // command runs; non-numeric text throws there and the transaction is
                        // rolled back.
                        cmdW.Parameters.Add("@pBedNo", SqlDbType.Int).Value = bNo;
                        cmdW.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text;
                        cmdW.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                        cmdW.Parameters.Add("@pVacant", SqlDbType.Char, 1).Value = "C";
                        cmdW.ExecuteNonQuery();

                        cmdW.CommandText = "update_ipRegister_with_brId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pBrOption", SqlDbType.Char).Value = sRoomOption;
                        cmdW.ExecuteNonQuery();

                        cmdW.CommandText = "update_bed_register_vacate_status";
                        cmdW.Parameters.Clear();
                        // The brh column carries the bed-register id of the selected stay.
                        cmdW.Parameters.Add("@pBrId", SqlDbType.Int).Value = g1.CurrentRow.Cells[brh].Value.ToString();
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                        cmdW.Parameters.Add("@pVacated", SqlDbType.Char).Value = CModule.Y;
                        cmdW.ExecuteNonQuery();
                        // The grid row is marked vacated, and its colour reset, only after the
                        // commit succeeds.
                        trans.Commit();
                        MessageBox.Show("OK..");
                        g1.CurrentRow.Cells[vd].Value = CModule.Y;
                        g1.CurrentRow.DefaultCellStyle.ForeColor = Color.Black;
                    }
                    catch (Exception ee)
                    {
                        // Rollback undoes any of the three updates that already ran, leaving the
                        // bed, IP register and bed register as they were.
                        trans.Rollback();
                        MessageBox.Show(ee.Message.ToString());
                    }
                }
        }

        /// <summary>
        /// Looks up a patient on the second panel. Which lookup runs depends on whether the
        /// IP-number or the patient-number button raised the event. The current room details, the
        /// photo and the patient details are filled in that order, and oldPatientNo2 is recorded at
        /// the end.
        /// </summary>
        private void btnSearchPatientNo2_Click(object sender, EventArgs e)
        {
            string sAdress2;
            string sPin = "";
            string patientId = "0", ipId="0";
            // Nothing happens unless the text box matching the clicked button has text.
            if ((sender.Equals(btnSearchIpNo2) && !txtIpNo2.Text.Equals(""))
                || (sender.Equals(btnSearchPatientNo2) && !txtPatientNo2.Text.Equals("")))
            {
                SqlDataReader rdr = null;
                // The status button stays disabled until the patient details below load
                // successfully.
                btnChangeStatus.Enabled = false;
                try
                {
                    if (sender.Equals(btnSearchIpNo2) && !txtIpNo2.Text.Equals(""))
                    {
                        cmdR.CommandText = "get_current_roomDetails_on_ipNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo2.Text;
                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            patientId = rdr["patientId"].ToString();
                            ipId = rdr["ipId"].ToString();
                            if (rdr["block"] != DBNull.Value) lblAlloted2.Text = rdr["block"].ToString() + ", Room#:" + rdr["bedNo"].ToString()+"/"+rdr["roomNo"].ToString();
                            lblDoctor2.Text = rdr["employee"].ToString();
                            lblCategory2.Text = rdr["category"].ToString();
                            lblRemarks2.Text = rdr["remarks"].ToString();                            
                        }
                        rdr.Close();
                        
                    }
                    else if (sender.Equals(btnSearchPatientNo2) && !txtPatientNo2.Text.Equals(""))
                    {
                        // The patient id is looked up first, and the panel's room fields are
                        // cleared. They are refilled only when the patient has a current IP
                        // record, meaning the ipNo column is not null.
                        patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo2.Text.Replace("'", "''") + "'");
                        txtIpNo2.Text = ""; lblAlloted2.Text = ""; lblDoctor2.Text = ""; lblCategory2.Text = "";
                        lblRemarks2.Text = ""; lblRoomCategory2.Text = ""; lblTreatment2.Text = "";
                        
                        cmdR.CommandText = "get_current_roomDetails_on_patientNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo2.Text;
                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            if (rdr["ipNo"] != DBNull.Value)
                            {
                                patientId = rdr["patientId"].ToString();
                                ipId = rdr["ipId"].ToString();
                                if (rdr["block"] != DBNull.Value) lblAlloted2.Text = rdr["block"].ToString() + ", Room#:" + rdr["bedNo"].ToString()+"/"+rdr["roomNo"].ToString();
                                txtIpNo2.Text = rdr["ipNo"].ToString();
                                lblDoctor2.Text = rdr["employee"].ToString();
                                lblCategory2.Text = rdr["category"].ToString();
                                lblRemarks2.Text = rdr["remarks"].ToString();
                                lblRoomCategory2.Text = rdr["roomCategory"].ToString();
                                lblTreatment2.Text = rdr["treatment"].ToString();
                               
                            }
                        }
                        rdr.Close();                        
                    }

                    // The old image is cleared first so a previous patient's photo does not stay
                    // when the new one has none.
                    picPhoto2.Image = null;
                    cmdR.CommandText = "get_patientPhotoSub_on_patientId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    rdr = cmdR.ExecuteReader();
                    // DBNull or an empty array fails this test, and the picture box then stays
                    // empty.
                    if (rdr.Read() && rdr["photofile"] is byte[] && ((byte[])rdr["photofile"]).Length > 0)
                    {
                        MemoryStream mStream = new MemoryStream((byte[])rdr["photofile"]);
                        picPhoto2.Image = Image.FromStream(mStream);
                        picPhoto2.SizeMode = PictureBoxSizeMode.StretchImage;
                        picPhoto2.Refresh();
                    } 
                    rdr.Close(); 
                
                    
                    // An id of "0" means no patient was found. A status-bar message is shown and
                    // the search ends, unless the form's Tag contains "Inner", in which case only
                    // the details step is skipped.
                    if (patientId.Equals("0") && !this.Tag.ToString().Contains("Inner"))
                    {
                        ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "Invalid Patient No...";
                        return;
                    }
                    if (!patientId.Equals("0"))
                    {
                        cmdR.CommandText = "select_patientDetails_on_patientId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            txtPatientNo2.Text = rdr["patientNo"].ToString();
                            lblPatient2.Text = rdr["patient"].ToString(); ;
                            lblDob2.Text = rdr["age"].ToString(); ;
                            lblGender2.Text = rdr["sex"].ToString();
                            lblGuardian2.Text = rdr["guardian"].ToString();
                            lblPhone2.Text = rdr["mobileNo"].ToString();
                            lblAddress2.Text = rdr["adress"].ToString();

                            // Each non-null part is prefixed with ", " and sPin is always empty.
                            // For example, place "A", null city, country "B" and pin "123" give ",
                            // A, B\n:123", appended to the address label.
                            sAdress2 = "";
                            if (rdr["place"] != DBNull.Value)
                                sAdress2 = sAdress2 + ", " + rdr["place"].ToString();
                            if (rdr["city"] != DBNull.Value)
                                sAdress2 = sAdress2 + ", " + rdr["city"].ToString();
                            if (rdr["country"] != DBNull.Value)
                                sAdress2 = sAdress2 + ", " + rdr["country"].ToString();
                            sAdress2 = sAdress2 + "\n" + sPin + ":" + rdr["pin"].ToString();

                            lblAddress2.Text = lblAddress2.Text + sAdress2;

                            if (rdr["relation"] == DBNull.Value) lblRelation2.Text = "";
                            else lblRelation2.Text = rdr["relation"].ToString();

                            // Keeps the first 9 characters of the date text; a shorter value
                            // throws, and the empty catch then leaves the remaining fields unset
                            // and the status button disabled.
                            lblRegDate2.Text = rdr["regDate"].ToString().Substring(0, 9);
                            cmbStatus2.Text = rdr["fstatus"].ToString();
                            lblStatus2.Text = cmbStatus2.Text;
                        }
                        rdr.Close();
                        btnChangeStatus.Enabled = true;
                    }

                    
                }
                catch (Exception ex){}
                finally { if (rdr != null) rdr.Close(); }
                // Recorded whether or not the lookup succeeded; the status change later requires
                // the patient number to still equal this value.
                oldPatientNo2 = txtPatientNo2.Text;
            }
        }

        private void btnClear2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the status picked in cmbStatus2 for the patient on the second panel. It first
        /// checks that the status fits the treatment type, resolves both ids, and confirms the
        /// patient number has not changed since the last search. The status update, and the
        /// optional room-option change, run in one transaction.
        /// </summary>
        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            string patientId="0";
            string ipId="0";
            // The g2 refresh timer is stopped here whenever refreshPatientListLabMints is not "0".
            if (!refreshPatientListLabMints.Equals("0"))
                timer1.Enabled = false;

            // Treatment N accepts exactly "Admitted". Any other treatment needs one of five
            // "Admitted-" forms: C/W, L/R and V/R are matched with Contains, ICU and O/W exactly,
            // so "Admitted-NRA" is refused.
            if (lblTreatment2.Text.Equals(CModule.N))
            {
                if (!cmbStatus2.Text.Equals("Admitted"))
                {
                    MessageBox.Show("[Solution] Here, Select Admitted only.", "Incorrect "+lblStatus.Text+"!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
            }
            else if (!cmbStatus2.Text.Contains("Admitted-C/W") && !cmbStatus2.Text.Equals("Admitted-ICU")
                && !cmbStatus2.Text.Contains("Admitted-L/R")
                && !cmbStatus2.Text.Equals("Admitted-O/W")
                && !cmbStatus2.Text.Contains("Admitted-V/R"))
            {
                MessageBox.Show("[Solution] Here, Select Admitted-XX only.  Eg., Admitted-ICU, Admitted-LR [but Not Admitted-NRA]", "Incorrect "+lblStatus.Text+"!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {

                // The patient id is looked up only when a patient name longer than 2 characters is
                // shown; otherwise it stays "0" and is rejected below.
                if (lblPatient2.Text.Length > 2)
                {
                    patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo2.Text.Replace("'", "''") + "'");
                }
                if (!txtIpNo2.Text.Equals(""))
                {
                    cmdR.CommandText = "get_ipId_on_ipNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo2.Text;
                    // No matching IP number makes ExecuteScalar return null; ToString then throws,
                    // and the catch shows the same invalid-number message.
                    ipId = cmdR.ExecuteScalar().ToString();
                    
                }
                if (patientId.Equals("0") || ipId.Equals("0"))
                {
                    MessageBox.Show("Invalid Patient No/IP No..");
                    return;
                }
               
            }
            catch (Exception ee)
            {
                MessageBox.Show("Invalid Patient No/IP No..");
                return;
            }
            // Blocks saving if the patient number was edited after the last search without
            // searching again.
            if (txtPatientNo2.Text.Equals(oldPatientNo2))
            {
            }
            else
            {
                MessageBox.Show("Invalid Patient Details [Click Search..]");
                        return;
                    }
            // askB4SavingHp adds one more Yes/No prompt before anything is written.
            if (askB4SavingHp)
                if (MessageBox.Show("Continue with Saving?", "Room Allotment", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
                    return;


            SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;
                try
                {
                    DateTime dd = DateTime.Now;
                    // The hour is an integer from 0 to 23, for example 14, written into a
                    // 5-character VarChar parameter; the date comes from DateTime.Now, not
                    // CModule.systemDate.
                    int hour = int.Parse(DateTime.Now.Hour.ToString());

                    cmdW.CommandText = "update_Patients_status";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus2.Text;
                    cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dd.ToLongDateString();
                    cmdW.Parameters.Add("@pStatusTime", SqlDbType.VarChar, 5).Value = hour;
                    cmdW.ExecuteNonQuery();

                    // When checked, the IP register's room option is set to "X", the same value
                    // vacating uses when another matching bed in the room is still filled.
                    if (chkExchangeDfRoom.Checked)                    
                    {
                        cmdW.CommandText = "update_ipRegister_with_brId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                        cmdW.Parameters.Add("@pBrOption", SqlDbType.Char).Value = "X";
                        cmdW.ExecuteNonQuery();
                    }
                    
                    trans.Commit();
                    MessageBox.Show("OK..");
                }
                catch (Exception ed)
                {
                    // Rollback also undoes the status update if the room-option write fails.
                    trans.Rollback();
                    MessageBox.Show(ed.Message.ToString(), txtIpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
         }
    }
}
