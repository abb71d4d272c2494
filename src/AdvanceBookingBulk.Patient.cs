/*
 * Handles patient entry on a bulk advance booking form that works on the rows of g1, with a set of
 * text boxes mirroring the current row. Pressing Enter in the patient number or phone box looks
 * the patient up through a stored procedure and fills the row. It then decides from the last paid
 * visit and the limits shown in labels whether the visit is a first, repeat or free consult, lists
 * pending service requests, and steps to the next row. Clicking a row copies its cells back into
 * the boxes, while key-up edits write the boxes back into the cells. Remove deletes one saved
 * booking inside a transaction, and Print writes the filled rows to an A4 PDF. The handlers share
 * the flags patientNoLeaveActive and enterPressedInPatientNo, the last looked-up values
 * oldPatientNo and oldPhoneNo, and the row index g1R.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Configuration;
using System.Data;
using System.Windows;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;
using System.Management ;
using Font = iTextSharp.text.Font;

namespace Welsaren
{
	/// <summary>
	/// Summary description for AdvanceBookingBulk.
	/// </summary>
	public partial class AdvanceBookingBulk : System.Windows.Forms.Form
	{
        /// <summary>
        /// Deletes the booking behind the current row after two Yes answers. The value in column
        /// tih is the token id passed to delete_bookingDetails. An empty value becomes "0", and
        /// that, or any empty token, patient number or name box, leaves the method without asking.
        /// A null cell throws from ToString and the outer catch shows the message.
        /// </summary>
        void btnRemove_Click(object sender, System.EventArgs e)
        {
            string masg = "";
            string tockenId = "0"; ;
            masg = "Patient# "+txtMrNo.Text + "/ Token#: "+txtTokenNo.Text ;
            try
            {
                tockenId = g1.CurrentRow.Cells[tih].Value.ToString().Equals("")?"0" : g1.CurrentRow.Cells[tih].Value.ToString();

                if (txtTokenNo.Text != "" && txtMrNo.Text != "" && txtPatient.Text != "" && !tockenId.Equals("0"))
                {
                    if (MessageBox.Show("Delete Booking Details?", masg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Are you sure?", masg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The delete runs in a transaction on the shared connection
                            // DbModule.con. It is committed only after ExecuteNonQuery returns;
                            // any error rolls it back and shows the message, leaving the buttons
                            // as they were.
                            SqlTransaction dbTrans = DbModule.con.BeginTransaction();
                            cmdW.Transaction = dbTrans;
                            try
                            {
                                cmdW.CommandText = "delete_bookingDetails";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = tockenId;
                                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.consultFee;
                                cmdW.ExecuteNonQuery();
                                dbTrans.Commit();
                                MessageBox.Show("OK, Token# " + txtTokenNo.Text + " Removed...", "[LIST]");
                                // After a commit the doctor selection handler is re-run with this
                                // click's arguments, and Edit and Remove stay off until a later
                                // row click turns them on again.
                                this.cmbDoctor_SelectedIndexChanged(sender, e);
                                btnEdit.Enabled = false;
                                btnRemove.Enabled = false;
                            }
                            catch (Exception e1)
                            {
                                dbTrans.Rollback();
                                MessageBox.Show(e1.Message.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString());
            }
        }
        /// <summary>
        /// Shared by txtMrNo and txtPhoneNo, and also called directly from txtPatientNo_KeyPress on
        /// Enter. It acts only while patientNoLeaveActive is false and after Enter has set
        /// enterPressedInPatientNo. The date 2010-01-01 is both the starting value of lastOpDate
        /// and the value it is compared with later, so a patient whose lastOpDateOnPayment reads as
        /// that date keeps the plain consulting fee and skips the pending check.
        /// </summary>
        void txtPatientNo_Leave(object sender, System.EventArgs e)
        {
            SqlDataReader r1 = null;
            DateTime lastOpDate = DateTime.Parse("2010-01-01");
            int totalFreeOps = 0;
            int totalFreeDays = 0;
            bool patientFound = false;
            string dMsg = "";
            TextInfo textInfo = null;
            textInfo = new CultureInfo("en-us", false).TextInfo;

            if (patientNoLeaveActive == false && enterPressedInPatientNo == true)
            {
                try
                {
                    // A lookup runs only for a changed, non-empty value in the box that raised the
                    // event, so leaving or pressing Enter again on the same number does nothing.
                    // Because && binds tighter than ||, each side pairs its own sender with its
                    // own old value.
                    if (sender == txtMrNo && (!oldPatientNo.Equals(txtMrNo.Text.Trim())) && !(txtMrNo.Text.Equals("")) ||
                        (sender == txtPhoneNo && !oldPhoneNo.Equals(txtPhoneNo.Text) && !txtPhoneNo.Text.Equals("")))
                    {
                        lblOpDays.Text = lblOpDays.Tag.ToString();
                        btnShowPendingList.Enabled = false;

                        // Whichever box is used, the other is cleared so the lookup has a single
                        // key; @pIsPatientNo is Y for the patient number box and N for the phone
                        // box.
                        if (sender == txtPhoneNo)
                        {
                            txtMrNo.Text = "";
                        }
                        else
                        {
                            txtPhoneNo.Text = "";
                        }
                        // The boxes are reset first. If the reader returns no row, the name box
                        // shows -NOT FOUND-, the row of g1 is left unchanged and patientFound
                        // stays false.
                        btnPrevOp.Text = "Prev OPs";
                        btnPrevOp.Enabled = false;
                        txtPatient.Text = "-NOT FOUND-";
                        txtAge.Text = "";
                        txtFee.Text = "0.00";
                        txtTempr.Text = "0.00";
                        txtWeight.Text = "0.00";
                        chkPaid.Checked = true;
                        cmdR.CommandText = "get_patient_details_on_patientNo_or_phoneNo_for_booking_bulk";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = (sender == txtMrNo ? txtMrNo.Text.Trim() : txtPhoneNo.Text.Trim());
                        cmdR.Parameters.Add("@pIsPatientNo", SqlDbType.Char).Value = (sender == txtMrNo ? "Y" : "N");
                        cmdR.Parameters.Add("@pCategoryId", SqlDbType.SmallInt).Value = cmbCategory.Tag.ToString();
                        cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = cmbDoctor.Tag.ToString();
                        r1 = cmdR.ExecuteReader();
                        // Only the first row returned is read. Column 7 starts at the amount in
                        // lblConsultingFee, and the name gets a ", CF" suffix that the fee rules
                        // below may rewrite to RF or FC.
                        if (r1.Read())
                        {
                            g1.CurrentRow.Cells[pih].Value = r1["patientId"].ToString();
                            g1.CurrentRow.Cells[1].Value = r1["patientNo"].ToString();
                            g1.CurrentRow.Cells[2].Value = r1["phoneNo"].ToString();
                            g1.CurrentRow.Cells[3].Value = r1["patient"].ToString() + ", CF";
                            g1.CurrentRow.Cells[4].Value = r1["age"].ToString();
                            g1.CurrentRow.Cells[tph].Value = r1["patientType"].ToString();
                            g1.CurrentRow.Cells[6].Value = r1["weight"].ToString();
                            g1.CurrentRow.Cells[5].Value = r1["tempr"].ToString();
                            g1.CurrentRow.Cells[fh].Value = "N";
                            g1.CurrentRow.Cells[emh].Value = "N";
                            g1.CurrentRow.Cells[7].Value = lblConsultingFee.Text;//consultFee

                            //feeMode->FC/NC/RF/IP/CF/FF/UX->Free Casualty/New Case/Re-Consult/In Patients/Direct Consult/Free Followup/unPaid
                            if (!(g1.CurrentRow.Cells[3].Value.ToString().Contains("IP"))) g1.CurrentRow.Cells[fsh].Value = ((int)DbModule.feeMode.CF).ToString();
                            else g1.CurrentRow.Cells[fsh].Value = ((int)DbModule.feeMode.IP).ToString();

                            // lastOpDateOnPayment is read through its string form with
                            // DateTime.Parse; a value that cannot be parsed throws to the outer
                            // catch after the row cells have already been filled.
                            lastOpDate = DateTime.Parse(r1["lastOpDateOnPayment"].ToString());
                            totalFreeOps = int.Parse(r1["totalFreeOps"].ToString()) + 1;//current visit not visited so plus 1
                            patientFound = true;

                        }
												
                        // The reader is closed here because cmdR is reused below and ExecuteReader
                        // is called on it again.
                        r1.Close();

                        if (patientFound)
                        {

                            // When lastOpDate is not 2010-01-01, the fee starts at the re-consult
                            // amount and drops to zero while the free follow-up limits still hold.
                            // If lblValidVisits and lblValidDays are both positive, both limits
                            // must hold. If only the visit limit is positive, days are ignored.
                            // Otherwise only days count.
                            if (lastOpDate.CompareTo(DateTime.Parse("2010-01-01")) != 0)
                            {
                                // TimeSpan.Days counts whole days, truncated. Example: limits 3
                                // visits and 15 days, totalFreeOps 2 and the last paid visit 10
                                // days before dtpVisitDate give 2 < 3 and 10 <= 15, so the fee
                                // becomes zero. At 20 days the re-consult fee stays.
                                TimeSpan tSpan = (dtpVisitDate.Value - lastOpDate); totalFreeDays = tSpan.Days;
                                g1.CurrentRow.Cells[7].Value = lblReConsultingFee.Text;//consultFee
                                if ((int.Parse(lblValidVisits.Text) > 0 && int.Parse(lblValidDays.Text) > 0) == true)
                                {
                                    if ((totalFreeOps < int.Parse(lblValidVisits.Text)) && (totalFreeDays <= int.Parse(lblValidDays.Text)))
                                    {
                                        g1.CurrentRow.Cells[7].Value = String.Format(fmtStr,0);//consultFee
                                    }
                                }
                                else if (int.Parse(lblValidVisits.Text) > 0)
                                {
                                    if (totalFreeOps < int.Parse(lblValidVisits.Text)) g1.CurrentRow.Cells[7].Value = String.Format(fmtStr,0);//consultFee
                                }
                                else
                                {
                                    // This branch also runs when both labels are 0. Then only a
                                    // visit less than one whole day after the last paid visit, or
                                    // before it, is free.
                                    if (totalFreeDays <= int.Parse(lblValidDays.Text)) g1.CurrentRow.Cells[7].Value = String.Format(fmtStr,0);//consultFee
                                }

                                // The fee mode follows the resulting amount. A positive fee
                                // renames the suffix to RF and sets RF, or IP when the name text
                                // contains IP. A zero fee sets FC whatever the name holds.
                                // float.Parse reads the cell's text, so fmtStr must produce text
                                // it can parse.
                                if (float.Parse(g1.CurrentRow.Cells[7].Value.ToString()) > 0.00)
                                {
                                    g1.CurrentRow.Cells[3].Value = g1.CurrentRow.Cells[3].Value.ToString().Replace(", CF", ", RF");
                                    if (g1.CurrentRow.Cells[3].Value.ToString().Contains("IP"))
                                        g1.CurrentRow.Cells[fsh].Value = ((int)DbModule.feeMode.IP).ToString();
                                    else
                                        g1.CurrentRow.Cells[fsh].Value = ((int)DbModule.feeMode.RF).ToString();
                                }
                                else
                                {
                                    g1.CurrentRow.Cells[3].Value = g1.CurrentRow.Cells[3].Value.ToString().Replace(", CF", ", FC");
                                    g1.CurrentRow.Cells[fsh].Value = ((int)DbModule.feeMode.FC).ToString();
                                }
                                //pending OP List b4 regn or show to Doctor
                                cmdR.CommandText = "gett_serviceRequest_count_On_patientId";
                                cmdR.Parameters.Clear();
                                // The pending count covers the year ending on the visit date, from
                                // one year before dtpVisitDate up to it.
                                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.AddYears(-1).ToLongDateString();
                                cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g1.CurrentRow.Cells[pih].Value.ToString();
                                r1 = cmdR.ExecuteReader();
                                dMsg = "";
                                while (r1.Read())
                                {
                                    // Each pending type is cut to its first three characters, so
                                    // ftype must have at least three. A shorter value throws, and
                                    // the catch closes the reader and ends the handler.
                                    dMsg += r1["ftype"].ToString().Substring(0, 3) + ":" + r1["entries"].ToString() + " ";
                                }
                                r1.Close();

                                // The text is lowered before ToTitleCase because ToTitleCase
                                // leaves all-capital words as they are, so "XYZ:2 " becomes "Xyz:2
                                // ". It is also stored in column 16 so a later click on this row
                                // can show it without querying again.
                                if ((dMsg.Equals(""))==false)
                                {
                                    lblOpDays.Text = "Pending List [" + textInfo.ToTitleCase(textInfo.ToLower(dMsg)) + "]";
                                    g1.CurrentRow.Cells[16].Value = lblOpDays.Text;
                                    btnShowPendingList.Enabled = true;
                                    btnShowPendingList.Tag = g1.CurrentRow.Cells[1].Value.ToString();
                                }
                            }//datetime<>2010-01-01 dont call doctor-unregistered/registered
                            btnPrevOp.Text = "Prev OPs [" + txtMrNo.Text.Trim() + "]";
                            btnPrevOp.Enabled = true;
                            // The flag is raised before the current cell and focus move, so a
                            // Leave raised by those moves returns at once instead of looking the
                            // patient up again.
                            patientNoLeaveActive = true;
                            // Moving to the next row assumes one exists below. If it does not, the
                            // Rows indexer throws, the catch clears the flag and ends the handler,
                            // and oldPatientNo/oldPhoneNo are not updated.
                            g1R++;
                            // CurrentCell is set before g1_CellClick runs because that handler
                            // reads CurrentRow, not the row index it is given. It is called with
                            // the text box as sender, so its g1-only parts (pending lookup, focus
                            // and button changes) are skipped and it just reloads the boxes from
                            // the new row.
                            g1.CurrentCell = g1.Rows[g1R].Cells[1];
                            this.g1_CellClick(sender, new DataGridViewCellEventArgs(1, g1R));
                            txtMrNo.Focus();
                            patientNoLeaveActive = false;
                        }//found
                    
                    }
                    // These are updated even when no patient was found, so the same unknown number
                    // is not looked up again until it changes.
                    oldPatientNo = txtMrNo.Text.Trim();
                    oldPhoneNo = txtPhoneNo.Text;
                }
                catch (Exception )
                {
                    // On any error the reader is closed if still open, so cmdR can run again, and
                    // the flag is cleared so later Leave events are not blocked.
                    if (r1 != null && !r1.IsClosed) r1.Close();
                    patientNoLeaveActive = false;
                }
            }
        }//PatientNoLeave

        /// <summary>
        /// Reloads cmbDoctor with doctors whose category is the selected one, CASUALTY, or any name
        /// starting with GENERAL, then appends a "-Select One-" item with id 0. It runs only after
        /// formLoaded is set and when a real category is chosen. Any error is swallowed, leaving
        /// the lists as far as they got.
        /// </summary>
        void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader reader1 = null;
            string str = "";
            if (formLoaded == true && !(cmbCategory.Text.Equals("-Select One-")))
            {
                try
                {
                    str = "SELECT e.employeeId,e.employee FROM employees e join doctors d on e.employeeId=d.doctorId " +
                        " WHERE d.categoryId in(select categoryId from categories where category=@pCategory "
                        + "or category='CASUALTY' or category like 'GENERAL%') ORDER BY employee";
                    cmdT.CommandText = str;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pCategory", cmbCategory.Text);
                    reader1 = cmdT.ExecuteReader();
                    cmbDoctor.Items.Clear();
                    while (reader1.Read())
                    {
                        cmbDoctor.Items.Add(new DataItem(int.Parse(reader1["employeeId"].ToString()), reader1["employee"].ToString()));
                    }
                    reader1.Close();
                    cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));
                    // With exactly one doctor (a count of 2 including the placeholder), that
                    // doctor is selected; otherwise the placeholder, which is last, is selected.
                    // Token entry is disabled when only the placeholder is present.
                    cmbDoctor.SelectedIndex = (cmbDoctor.Items.Count.Equals(2) == true ? 0 : cmbDoctor.Items.Count - 1);
                    txtTokenNo.Enabled = (cmbDoctor.Items.Count.Equals(1) == true ? false : true);
                    // Single quotes in the category name are doubled because the name is pasted
                    // into the filter text as a SQL string literal. The returned id is kept in
                    // cmbCategory.Tag, which the patient lookup sends as @pCategoryId.
                    cmbCategory.Tag = DbModule.getSingleFieldT("categories", "categoryId", "category='" +  this.cmbCategory.Text.Replace("'", "''") + "'");
                } catch(Exception )
                {
                }
            }
       }

        private void btnBookingDoctor_Click(object sender, System.EventArgs e)
        {        
        }

        /// <summary>
        /// Writes Y or N into column 8 of the current row from the box's state; any exception, such
        /// as from a missing current row, is ignored.
        /// </summary>
        void chkPaid_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (chkPaid.Checked)
                {
                    g1.CurrentRow.Cells[8].Value = "Y";
                }
                else
                {
                    g1.CurrentRow.Cells[8].Value = "N";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// One KeyUp handler serves several boxes, and each writes its text into its own column of
        /// the current row: token 0, patient number 1, phone 2, temperature 5, weight 6, fee 7 and
        /// paid 8. For the fee, a positive amount ticks chkPaid and marks the row Y, while 0.00
        /// marks it N.
        /// </summary>
        void txtTokenNo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try 
            {
                if(sender==txtTokenNo) g1.CurrentRow.Cells[0].Value = txtTokenNo.Text;
                else if (sender == txtMrNo) g1.CurrentRow.Cells[1].Value = txtMrNo.Text.Trim();
                else if (sender == txtPhoneNo) g1.CurrentRow.Cells[2].Value = txtPhoneNo.Text;
                else if (sender == chkPaid) g1.CurrentRow.Cells[8].Value = (chkPaid.Checked?"Y":"N");
                else if (sender == txtTempr) g1.CurrentRow.Cells[5].Value = txtTempr.Text;
                else if (sender == txtWeight) g1.CurrentRow.Cells[6].Value = txtWeight.Text;
                else if (sender == txtFee)
                {
                    g1.CurrentRow.Cells[7].Value = txtFee.Text;
                    // float.Parse throws on text such as an empty box or a lone "." entered into
                    // an empty box. The fee cell has by then been updated, but chkPaid, column 8
                    // and btnPrintPdf are left as they were.
                    chkPaid.Checked = (float.Parse(txtFee.Text) > 0.00 ? true : false);
                    g1.CurrentRow.Cells[8].Value = (chkPaid.Checked ? "Y" : "N");
                }

                btnPrintPdf.Enabled = false;
            } catch(Exception )
            {
            }
        }
        /// <summary>
        /// Clears the boxes, then fills them from the current row when the row index is valid and
        /// not the last row of g1, keeping defaults where a cell is empty. When the sender is g1,
        /// it also shows the pending list, focuses the box for the clicked column and sets Edit,
        /// Remove and Prev OPs. txtPatientNo_Leave calls it with a text box as sender to skip those
        /// parts.
        /// </summary>
        void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtTokenNo.Text = "";
            txtMrNo.Text = "";
            txtPhoneNo.Text = "";
            txtPatient.Text = "";
            txtAge.Text = "";
            txtFee.Text = "0.00";
            txtTempr.Text = "0.00";
            txtWeight.Text = "0.00";
            btnShowPendingList.Enabled = false;
            chkPaid.Checked = true;
            string mssg = "";
            TextInfo textInfo = null;
            textInfo = new CultureInfo("en-us", false).TextInfo;

            try
            {
                // The last row of g1 is excluded here, as it is from printing. A click on it, or
                // on a header with index -1, leaves the boxes cleared.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount-1)
                {
                    g1R = e.RowIndex;
                    // Values come from CurrentRow rather than e.RowIndex, so the clicked row must
                    // already be current. A null cell value throws and skips the rest of this
                    // block.
                    if (g1.CurrentRow.Cells[0].Value.ToString() != "")txtTokenNo.Text = g1.CurrentRow.Cells[0].Value.ToString();
                    if (g1.CurrentRow.Cells[1].Value.ToString()!="") txtMrNo.Text = g1.CurrentRow.Cells[1].Value.ToString();
                    if (g1.CurrentRow.Cells[2].Value.ToString()!="") txtPhoneNo.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    if (g1.CurrentRow.Cells[3].Value.ToString() != "") txtPatient.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    if (g1.CurrentRow.Cells[4].Value.ToString() != "") txtAge.Text = g1.CurrentRow.Cells[4].Value.ToString();
                    if (g1.CurrentRow.Cells[7].Value.ToString() != "") txtFee.Text = g1.CurrentRow.Cells[7].Value.ToString();
                    if (g1.CurrentRow.Cells[5].Value.ToString()!="") txtTempr.Text = g1.CurrentRow.Cells[5].Value.ToString();
                    if (g1.CurrentRow.Cells[6].Value.ToString()!="") txtWeight.Text = g1.CurrentRow.Cells[6].Value.ToString();

                    if (sender == g1)
                    {
                        // Column 16 caches the pending list text. NA, empty or 0 count as not
                        // cached, so the count query runs and its result is stored back in column
                        // 16 when it is not empty.
                        mssg = g1.CurrentRow.Cells[16].Value.ToString();
                        if (!(mssg.Equals("NA") || mssg.Equals("") || mssg.Equals("0"))) //not:NA
                        {
                            lblOpDays.Text = g1.CurrentRow.Cells[16].Value.ToString();
                            btnShowPendingList.Enabled = true;
                            btnShowPendingList.Tag = g1.CurrentRow.Cells[1].Value.ToString();
                        }
                        else
                        {
                            cmdR.CommandText = "gett_serviceRequest_count_On_patientId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.AddYears(-1).ToLongDateString();
                            cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g1.CurrentRow.Cells[pih].Value.ToString();

                            SqlDataReader reader = cmdR.ExecuteReader();
                            mssg = "";
                            try
                            {
                                while (reader.Read())
                                {
                                    mssg += reader["ftype"].ToString().Substring(0, 3) + ":" + reader["entries"].ToString() + " ";
                                }
                            }
                            finally
                            {
                                // The finally closes the reader even when a short ftype makes
                                // Substring throw, so cmdR stays usable; the exception then ends
                                // this block through the catch below.
                                reader.Close();
                            }

                            if ((mssg.Equals("")) == false)
                            {
                                lblOpDays.Text = "Pending List [" + textInfo.ToTitleCase(textInfo.ToLower(mssg)) + "]";
                                g1.CurrentRow.Cells[16].Value = lblOpDays.Text;
                                btnShowPendingList.Enabled = true;
                                btnShowPendingList.Tag = g1.CurrentRow.Cells[1].Value.ToString();
                            }
                        }
                    }//if sender=g1 oldbcos click fires even after patientNoLeave
                    chkPaid.Checked = (g1.CurrentRow.Cells[8].Value.ToString().Equals("Y") ? true : false);
                    lblConsulted.Text = "[Consulted:" + g1.CurrentRow.Cells[cdh].Value.ToString() + "]";
                } 
            } catch(Exception )
            {
            }

            
            try 
            {
                // This block runs even if loading the boxes above failed, since it has its own
                // try.
                if(sender==g1)
                {
                    if(e.ColumnIndex==1) txtMrNo.Focus();
                    else if(e.ColumnIndex==2) txtPhoneNo.Focus();
                    else if(e.ColumnIndex==5) txtTempr.Focus();
                    else if(e.ColumnIndex==6) txtWeight.Focus();
                    else if (e.ColumnIndex == 7) txtFee.Focus();
                    if (e.ColumnIndex == 8) chkPaid.Focus();
                    // Edit and Remove are turned off first and turned back on, labelled with the
                    // token number, only when column tih holds a value other than empty or 0.
                    btnEdit.Enabled = false;
                    btnEdit.Text = "Edit";
                    btnRemove.Enabled = false;
                    btnRemove.Text = "Remove";
                    if (!(g1.CurrentRow.Cells[tih].Value.ToString().Equals("")) 
                            && !(g1.CurrentRow.Cells[tih].Value.ToString().Equals("0")))
                    {
                        btnEdit.Text = "Edit " + g1.CurrentRow.Cells[0].Value.ToString();
                        btnRemove.Text = "Remove " + g1.CurrentRow.Cells[0].Value.ToString();
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                        mssg= (g1.CurrentRow.Cells[7].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[7].Value.ToString());
                        // The bill button is enabled for a row with fh equal to N, a positive fee
                        // (an empty fee counts as 0) and Y in column 8; this handler does not
                        // disable it otherwise.
                        if (g1.CurrentRow.Cells[fh].Value.ToString().Equals("N") //notAdjustFee
                           && float.Parse(mssg) > 0.00 && g1.CurrentRow.Cells[8].Value.ToString().Equals("Y")) //Paid
                        {
                            btnWinPrintBill2.Enabled = true;
                        }
                    }
                    btnPrevOp.Text = "Prev OPs [" + g1.CurrentRow.Cells[1].Value.ToString() + "]";
                    btnPrevOp.Enabled = true;
                }
            } catch(Exception ) 
            {
            }
       }



        /// <summary>
        /// Enter (character 13) in either box sets enterPressedInPatientNo. An empty patient number
        /// box passes focus to the phone box. Otherwise the lookup runs at once, without waiting
        /// for focus to leave.
        /// </summary>
        void txtPatientNo_KeyPress(object sender, System. Windows.Forms.KeyPressEventArgs e)
        {
            try 
            {
                if (e.KeyChar == 13)
                {
                    enterPressedInPatientNo = true;
                    if (sender == txtMrNo && txtMrNo.Text.Equals(""))
                    {
                        txtPhoneNo.Focus();
                    }
                    else
                    {
                        txtPatientNo_Leave(sender, e);
                    }
                }
            } catch(Exception ) {
            
            }
        }

        /// <summary>
        /// Builds a three-part help text of numbered steps for preparing, printing and trimming the
        /// list, and shows it in a message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string lmsg;

            lmsg = "I.   " + "How to prepare OP List for a Doctor?" + "\n"
                + "\n";
            lmsg += "(i)   " + "Select Dept,Date & Doctor, Click Search" + "\n";
            lmsg += "(ii)  " + "Type Patient No OR Ph/Mob No,Fee and Press Enter Key" + "\n";
            lmsg += "      [" + "If the fee has already been Paid,put 'Y' against Patient No under the 'Paid' Column" + "]" + "\n";
            lmsg += "(iii) " + "Finally Click Save.";
            lmsg += "\n";
            lmsg += "\n";
            
            lmsg += "II.  " + "How to Get a PrintOut?" + "\n";
            lmsg += "\n";
            lmsg += "(i)   " + "Follow Step I(i),(ii)" + "\n";
            lmsg += "(ii)  " + "Then Click Print.";
            lmsg += "\n";
            lmsg += "\n";

            lmsg += "III. " + "How to Remove a Patient from OP List?"+"\n";
            lmsg += "\n";
            lmsg += "(i)   " + "Follow Step I(i),(ii)"+"\n";
            lmsg += "(ii)  " + "Click S# of the entry to Remove,  Finally Click Remove.";
          
            MessageBox.Show(lmsg, "Help?");
        }

        /// <summary>
        /// Keeps the current help text in lblHelp.Tag before replacing it, so MouseLeave can put it
        /// back.
        /// </summary>
        void chkShowFull_MouseHover(object sender, System.EventArgs e)
        {
            lblHelp.Tag = lblHelp.Text;
            lblHelp.Text = "[Unpaid] OP Fee Payable in advance, but not Paid cases.  FC,NC && IPs are exempted from Paying OP Fee in advance..";
        }

        void chkShowFull_MouseLeave(object sender, System.EventArgs e)
        {
            lblHelp.Text = lblHelp.Tag.ToString();
        }

        /// <summary>
        /// Writes OPlist.pdf into the folder from the printingMedia app setting and opens it. The
        /// page holds a heading table (company name, second line, txtHeading, then doctor and
        /// date), a six-column list built from the rows of g1 that have a patient number, and a
        /// footer note. Content font size and weight come from the registryTable entries
        /// reportContentSize and reportContentBold.
        /// </summary>
        void btnPrintPdf_Click(object sender, System.EventArgs e)
        {
            int j, m;
            DataGridViewRow r1 ;
            string mediaPath = "";
            string mcompanyName = "", msecondLine = "";
            string pdfName = "OPlist.pdf";
            FileStream pdfStream = null;
            string mheading = txtHeading.Text;
            string reportContentBold = "0";
            int reportContentSize = 0;
            string headerFooterMssg =cmbDoctor.Text+" [Date: "+dtpVisitDate.Text+"]";
            string bMssg = "";
            Document document = new Document(PageSize.A4, 50, 50, 50, 35); // left, right, top, bottom
            Font ntrmDB20 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font ntrmR15 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
            Font ntrmDB15 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font ntrmR10 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font ntrmDB10 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font ntrmDB12 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font courier8 = FontFactory.GetFont("Courier", 8, iTextSharp.text.Font.NORMAL);

            try
            {
                mcompanyName = DbModule.companyName;
                msecondLine = DbModule.secondLine;
                /* thirdLine no usage: acc medical store name */
                mainPgbar.Value = 75;
                mediaPath = (ConfigurationManager.AppSettings["printingMedia"]);
                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // int.Parse throws if reportContentSize is missing or not a number; the outer
                // catch then reports it before any file is created.
                reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                Font header = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (reportContentBold.Equals("1"))?iTextSharp.text.Font.BOLD:iTextSharp.text.Font.NORMAL);
                
                PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // The setting is joined to the file name with nothing in between, so it needs
                    // its own trailing separator. FileMode.Create replaces an earlier OPlist.pdf.
                    // A failure here shows a drive hint when the error mentions privilege, and
                    // otherwise the message with the path, then returns without writing.
                    pdfStream = new FileStream(mediaPath + pdfName, FileMode.Create);
                    writer = PdfWriter.GetInstance(document, pdfStream);
                    PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception e1)
                {
                    bMssg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((e1.ToString().Contains("privilege") ? bMssg : e1.Message.ToString() + " "+mediaPath+" [To Change this, See Printer Settings->Printing Media]"),
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Every cell in this five-column table spans all five columns, so each becomes one
                // full-width line; the empty cells with row span 2 act as vertical spacing.
                PdfPTable t0102 = new PdfPTable(5);
                t0102.WidthPercentage = 100;
                PdfPCell c0102 = new PdfPCell();
                c0102 = new PdfPCell(new Phrase(mcompanyName, ntrmDB20));
                c0102.BorderWidth = 0;
                c0102.Colspan = 5;
                c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                t0102.AddCell(c0102);

                c0102 = new PdfPCell(new Phrase(msecondLine, ntrmDB10));
                c0102.BorderWidth = 0;
                c0102.Colspan = 5;
                c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                t0102.AddCell(c0102);


                for (j = 0; j < 2; j++)
                {
                    c0102 = new PdfPCell(new Phrase("", ntrmDB10)); c0102.BorderWidth = 0; c0102.Colspan = 5; c0102.Rowspan = 2;
                    c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    t0102.AddCell(c0102);
                }
                c0102 = new PdfPCell(new Phrase(mheading, ntrmDB15));
                c0102.BorderWidth = 0;
                c0102.Colspan = 5;
                c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                t0102.AddCell(c0102);

                c0102 = new PdfPCell(new Phrase(headerFooterMssg, ntrmDB12));
                c0102.BorderWidth = 0;
                c0102.Colspan = 5;
                t0102.AddCell(c0102);

                for (j = 0; j < 1; j++)
                {
                    c0102 = new PdfPCell(new Phrase("", ntrmDB10)); c0102.BorderWidth = 0; c0102.Colspan = 5; c0102.Rowspan = 2;
                    c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    t0102.AddCell(c0102);
                }

                PdfPTable t0101 = new PdfPTable(6);
                t0101.WidthPercentage = 100;
                // Widths are relative: they total 15.75 parts, so the name column's 6 parts take
                // about 38 percent of the table width.
                t0101.SetWidths(new float[] {1f, 1f, 2f, 6f, 2f, 3.75f});
                t0101.SpacingBefore = 4;

                string[] cols = { "S#", "Tok#","Patient#", "Name", "Sex & Age", "Remarks" };
                for (j = 0; j < 6; j++)
                {
                    c0102 = new PdfPCell(new Phrase(cols[j]));
                    c0102.BackgroundColor = new BaseColor(204, 204, 204);
                    c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    t0101.AddCell(c0102);
                }
                // HeaderRows = 1 makes iTextSharp repeat the grey header row at the top of each
                // page the table spans.
                m = 1; t0101.HeaderRows = 1;

                string[] pFullName = null;
                int mfeeMode = 0;
                // Rows without a patient number are skipped, but S# is still the row's position
                // plus one, so numbers can have gaps: filled rows 0 and 2 print as 1 and 3.
                for (j = 0; j < g1.RowCount - 1; j++)
                {
                    r1 = g1.Rows[j];
                    if (!(r1.Cells[1].Value.ToString().Equals("")))
                    {

                        // The fee mode in column fsh must parse as an int; an empty or non-numeric
                        // value throws and ends printing through the outer catch.
                        mfeeMode = int.Parse(r1.Cells[fsh].Value.ToString());
                        bMssg = (j + 1).ToString();
                        // A row not marked Y in column 8 and not IP gets its S# in brackets when
                        // its fee mode is NC, CF or RF. For example, an unpaid CF row at position
                        // 4 prints (5). The footer note explains the brackets.
                        if (!(r1.Cells[8].Value.ToString().Equals("Y")) && mfeeMode != (int)DbModule.feeMode.IP)
                            if (mfeeMode == (int)DbModule.feeMode.NC
                                || mfeeMode == (int)DbModule.feeMode.CF
                                || mfeeMode == (int)DbModule.feeMode.RF)
                                bMssg = "(" + (j + 1).ToString() + ")";//feeMode->FC/NC/RF/IP/CF/FF/UX->FreeCasualty/NewCase/ReConsult/InPatients/Direct Consult/Free Followup/unPaid

                        c0102 = new PdfPCell(new Phrase(bMssg, header));
                        c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        c0102.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                        t0101.AddCell(c0102);
                        c0102 = new PdfPCell(new Phrase(r1.Cells[0].Value.ToString(), header));
                        c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        c0102.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                        t0101.AddCell(c0102);
                        c0102 = new PdfPCell(new Phrase(r1.Cells[1].Value.ToString(), header));
                        c0102.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        c0102.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                        t0101.AddCell(c0102);

                        // Only the text before the first comma is printed, which drops the fee
                        // mode suffix added during lookup.
                        pFullName = r1.Cells[3].Value.ToString().Split(new char[]{','});
                        c0102 = new PdfPCell(new Phrase(pFullName[0], header));
                        c0102.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                        t0101.AddCell(c0102);
                        c0102 = new PdfPCell(new Phrase(r1.Cells[4].Value.ToString(), header));
                        c0102.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                        t0101.AddCell(c0102);
                        c0102 = new PdfPCell(new Phrase(r1.Cells[9].Value.ToString(), header));
                        c0102.VerticalAlignment = PdfPCell.ALIGN_CENTER;
                        t0101.AddCell(c0102);
                    }
                }

                bMssg = "() OP Fee Payable in advance, but not Paid cases. FC,NC & IPs exempted from paying OP Fee in Advance";
                c0102 = new PdfPCell(new Phrase(bMssg, courier8));
                c0102.BorderWidth = 0;
                c0102.Colspan = 6;
                t0101.AddCell(c0102);
                
                // step 5: we add the table to the document
                document.Add(t0102 );
                // The heading table goes in before the list. The document must be closed before
                // the file is opened, since closing finishes writing the PDF.
                document.Add(t0101); 

                // step 6: we close the document

                document.Close();

                System.Diagnostics.Process pdfProcess = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo pdfProcessInfo = new System.Diagnostics.ProcessStartInfo(mediaPath + pdfName);
                pdfProcess.StartInfo = pdfProcessInfo;
                pdfProcess.Start();

            } catch(Exception e1) 
            {
                // The catch closes the stream if it was opened and picks a message from the
                // exception text: a file in use asks for the document to be closed, a privilege or
                // unauthorized access error suggests another drive, and anything else shows the
                // plain message.
                if (pdfStream != null) pdfStream.Close();
                if(e1.ToString().Contains("used by another process")) MessageBox.Show("Close Open Document..", "Print Screen Error!",MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if(e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess")) MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                else MessageBox.Show(e1.Message.ToString());
            }            
        }

        /// <summary>
        /// Opens patient registration as a maximized modal dialog tagged newregn. After it closes,
        /// btnSearch_Click runs with btnSearch as sender; errors are ignored.
        /// </summary>
        void btnNewRegn_Click(object sender, System.EventArgs e)
        {
            try
            {
                Form f1 = new PatientRegistration();
                f1.Tag = "newregn"; f1.Text = "[NEW PATIENT REGN]";f1.WindowState = FormWindowState.Maximized;
                f1.ShowDialog();
                btnSearch_Click(btnSearch, e);

            } catch(Exception )
            {
            }
        }

        /// <summary>
        /// One KeyPress filter for the fee, temperature and weight boxes: digits, backspace (8) and
        /// a single decimal point pass, and anything else is dropped by setting Handled. Typing "."
        /// into "12.5" is refused because the box already has a point.
        /// </summary>
        void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender==txtFee)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtFee.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtTempr)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtTempr.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtWeight)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtWeight.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
            }
            catch (Exception)
            {

            }
        }
        



}
}
