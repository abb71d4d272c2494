/*
 * Backs the search side of the bulk advance-booking form: it loads a doctor's token list for a
 * visit date into grid g1, searches patients into grid g9, edits a row's temperature and weight,
 * removes unsaved rows and prints the bill. Loading the list takes two passes through
 * btnSearch_Click. The first pass clears g1 and starts bgWorker, and bgWorker_DoWork fills the
 * shared ds through the shared adp and cmdR. bgWorker_RunWorkerCompleted then calls
 * btnSearch_Click again with a sender other than btnSearch, and that second pass copies ds into
 * g1. Most handlers discard their exceptions, and btnX_Click, g9_CellClick and
 * btnWinPrintBill2_Click show the message instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class AdvanceBookingBulk : Form
    {
        /// <summary>
        /// Serves the fee, temperature and weight boxes, chosen by sender, and blanks the box on
        /// entry when its text parses to zero, so "0.00" becomes empty. Empty or non-numeric text
        /// makes float.Parse throw, and the exception is discarded with the text left as it was.
        /// </summary>
        private void txtFee_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtFee)
                {
                    if (float.Parse(txtFee.Text) == 0) txtFee.Text = "";
                }
                else if (sender == txtTempr)
                {
                    if (float.Parse(txtTempr.Text) == 0) txtTempr.Text = "";
                }
                else if (sender == txtWeight)
                {
                    if (float.Parse(txtWeight.Text) == 0) txtWeight.Text = "";
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Runs only when a real doctor is chosen rather than the "-Select One-" placeholder. Each
        /// row returned for that doctor and the visit date has its first column put into txtMrNo,
        /// and txtPatientNo_Leave is then called as if the user had left the box. An exception ends
        /// the loop and is discarded, so rows handled before it stay handled.
        /// </summary>
        private void btnNotBooked_Click(object sender, EventArgs e)
        {
            SqlDataAdapter adp = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int r = 0;

            if (cmbDoctor.Text.Equals("-Select One-") == false)
            {
                try
                {
                    DataItem di = (DataItem)cmbDoctor.SelectedItem;
                    String doctorId = di.idField.ToString();
                    cmdR.CommandText = "get_OP_reference_list_on_doctor_un_booked";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();

                    adp.SelectCommand = cmdR;
                    adp.Fill(ds); adp.Dispose();
                    DataRow dr = null;
                    for (r = 0; r < ds.Tables[0].Rows.Count; r++)
                    {
                        dr = ds.Tables[0].Rows[r];
                        txtMrNo.Text = dr[0].ToString();
                        txtPatientNo_Leave(txtMrNo, e);
                    }

                }
                catch (Exception)
                {

                }

            }
        }

        /// <summary>
        /// Saves the label's current text in its Tag before showing the hovered button's Tag text.
        /// btnNotBooked_MouseLeave restores from that saved copy, so the hover must come first.
        /// </summary>
        private void btnNotBooked_MouseHover(object sender, EventArgs e)
        {
            try
            {
                lblBookingMsg.Tag = lblBookingMsg.Text;
                if (sender == btnNotBooked)
                {
                    lblBookingMsg.Text = btnNotBooked.Tag.ToString();
                }
                else if (sender == btnEnableOk)
                {
                    lblBookingMsg.Text = btnEnableOk.Tag.ToString();
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// If the label's Tag is still null, ToString throws here and the exception is discarded,
        /// leaving the hover text in place.
        /// </summary>
        private void btnNotBooked_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lblBookingMsg.Text = lblBookingMsg.Tag.ToString();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens the patient search as a modal dialog after setting its Tag to "inner".
        /// </summary>
        private void lblPatientNo_Click(object sender, EventArgs e)
        {
            try
            {
                PatientSearch patientSearch = new PatientSearch();
                patientSearch.Tag = "inner";
                patientSearch.ShowDialog();
            }
            catch (Exception)
            {

            }
        }

        

        /// <summary>
        /// Saves only the temperature and weight of the current g1 row for the visit date. The
        /// progress bar runs on a 200 scale from 25 to 125 and is hidden at the end whether or not
        /// the save ran, because the hide sits outside the try.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                // An empty patient-id cell becomes "0", and the check below then skips the save. A
                // null CurrentRow throws and is caught, and nothing is saved.
                string pId = g1.CurrentRow.Cells[pih].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[pih].Value.ToString();

                if (txtTokenNo.Text != "" && txtMrNo.Text != "" && txtPatient.Text != "" && pId.Equals("0") == false)
                {
                    cmdW.CommandText = "edit_consultregister_from_booking";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = pId;
                    cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                    // Cells 5 and 6 hold temperature and weight, the positions btnSearch_Click
                    // fills them into. An empty cell is sent as "0".
                    cmdW.Parameters.Add("@pTempr", SqlDbType.Float).Value = g1.CurrentRow.Cells[5].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[5].Value.ToString();
                    cmdW.Parameters.Add("@pWeight", SqlDbType.Float).Value= g1.CurrentRow.Cells[6].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[6].Value.ToString();
                    
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 125;
                    MessageBox.Show("OK, [Temperature/Weight Only] of Token# " + txtTokenNo.Text + " Edited...", "[EDIT]");
                }
            }
            catch (Exception ex)
            {

            }
            mainPgbar.Visible = false;
        }

        private void btnEnableOk_Click(object sender, EventArgs e)
        {
            // Re-enables Add and disables Edit, Remove and bill printing.
            btnAdd.Enabled = true;btnEdit.Enabled = false;btnRemove.Enabled = false;btnWinPrintBill2.Enabled = false;
        }
        private void txtPatientNo_Enter(object sender, EventArgs e)
        {
            // Clears enterPressedInPatientNo each time the patient-number box gets focus.
            enterPressedInPatientNo = false;
        }

        private void btnShowPendingList_Click(object sender, EventArgs e)
        {
            try
            {
                LabMaster labMaster = new LabMaster();
                // The lab dialog gets "readOnlyInternal;" followed by this button's Tag before it
                // is shown as a modal dialog.
                labMaster.Tag = "readOnlyInternal;" + btnShowPendingList.Tag.ToString();
                labMaster.ShowDialog();
            }
            catch(Exception ex)
            {

            }
            
        }

        /// <summary>
        /// Builds the patient query from the search tab's filters, shows the result in g9 and
        /// numbers its rows.
        /// </summary>
        private void btnSearch9_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;

            string sqlComm = "";
            SqlDataAdapter adp = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Year, month and day are joined with dashes without zero padding, so month 3 and day
            // 7 appear as "3" and "7".
            string fromDated = "" + dtpAgeFrom.Value.Year + "-" + dtpAgeFrom.Value.Month + "-" + dtpAgeFrom.Value.Day;
            string toDated = "" + dtpAgeTo.Value.Year + "-" + dtpAgeTo.Value.Month + "-" + dtpAgeTo.Value.Day;

            try
            {
                // LEFT JOINs keep patients whose related rows are missing, and the filter drops
                // patientId 0 and type 'E'. Age is built from datediff: ten or more years shows "N
                // Ys". One to nine years shows years and months from the month difference, so 29
                // months gives "2 Ys 5 Ms". Under a year shows months, and under a month shows
                // days.
                sqlComm = "SELECT 0 'S#',patientNo 'Patient#',ir.ipNo 'IP#',patient 'Patient',employee 'Doctor',case when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'  when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'  when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'  else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'Age',sex 'Sex',p.guardian + case when p.guardian='NA' then '' else ' [' + co + ']' end  AS Guardian, p.adress + ',' + city + ',' + fstate + ','+  country 'Address',place + ',' + pin 'Place', PhoneNo 'Phone' FROM patients p LEFT JOIN relations r ON  p.relationId=r.relationId LEFT JOIN cities c ON p.cityId=c.cityId LEFT JOIN countries cN ON p.countryId=cN.countryId LEFT JOIN states st ON p.stateId=st.stateId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN doctors d ON p.doctorId=d.doctorId LEFT JOIN employees em ON p.doctorId=em.employeeId LEFT JOIN ipRegister ir ON p.ipId=ir.ipId WHERE p.patientId>0 and p.patientType<>'E'";
                // Cleared first so parameters from the previous search do not linger. Each
                // non-empty filter below then adds its clause and its parameter together, keeping
                // the SQL text and the parameter list in step.
                cmdT.Parameters.Clear();
                if (!txtPatient9.Text.Trim().Equals(""))
                {
                    sqlComm = sqlComm + " and p.patient LIKE @pPatient";
                    // With optStart9 checked the name must start with the text ("abc%"). Otherwise
                    // it may appear anywhere in the name ("%abc%").
                    cmdT.Parameters.AddWithValue("@pPatient", (optStart9.Checked ? "" : "%") + txtPatient9.Text.Trim() + "%");
                }
                if (!txtAddress9.Text.Trim().Equals(""))
                {
                    sqlComm = sqlComm + " and p.adress LIKE @pAddress";
                    cmdT.Parameters.AddWithValue("@pAddress", txtAddress9.Text.Trim() + "%");
                }
                if (!cmbPlace9.Text.Equals("-Select One-"))
                {
                    sqlComm = sqlComm + " and p.placeId=(select placeId from places where place=@pPlace)";
                    cmdT.Parameters.AddWithValue("@pPlace", cmbPlace9.Text);
                }
                if (!txtPhoneNo9.Text.Trim().Equals(""))
                {
                    // One parameter serves both phone columns, so a prefix match on either column
                    // qualifies the patient.
                    sqlComm = sqlComm + " and (p.phoneNo LIKE @pPhone OR p.mobileNo LIKE @pPhone)";
                    cmdT.Parameters.AddWithValue("@pPhone", txtPhoneNo9.Text.Trim() + "%");
                }
                // A sex clause is added only when exactly one box is checked. Both checked or
                // neither checked adds no sex clause.
                if (chkMale9.Checked && !chkFemale9.Checked)
                {
                    sqlComm = sqlComm + " and sex='M'";
                }
                else if (!chkMale9.Checked && chkFemale9.Checked)
                {
                    sqlComm = sqlComm + " and sex='F'";
                }
                // The birth-date range is always applied, and BETWEEN includes both ends. The
                // results are ordered by patient name.
                sqlComm = sqlComm + " and p.dob BETWEEN '" + fromDated + "' AND '" + toDated + "' ORDER BY p.patient";

                cmdT.CommandText = sqlComm;
                adp.SelectCommand = cmdT;
                adp.Fill(ds);
                mainPgbar.Value = 190;

                g9.DataSource = ds.Tables[0];
                // Widths and alignments go by position in the SELECT list: 0 S#, 1 Patient#, 2
                // IP#, 3 Patient, 5 Age, 6 Sex, 7 Guardian, 8 Address. Column 4 keeps its default
                // width.
                g9.Columns[0].Width = 50;
                g9.Columns[1].Width = 70;
                g9.Columns[2].Width = 90;
                g9.Columns[3].Width = 150;
                g9.Columns[5].Width = 60;
                g9.Columns[6].Width = 60;
                g9.Columns[7].Width = 150;
                g9.Columns[8].Width = 350;
                g9.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                
                // Replaces the 0 in the S# column with 1, 2, 3 and so on, stopping before the
                // grid's last row, which g9_CellClick also leaves out.
                for(int r = 0; r < g9.RowCount - 1;r++)
                {
                    g9.Rows[r].Cells[0].Value = (r + 1).ToString();
                }

                // Records "S" for a starts-with search or "M" otherwise under the "salesReportTo"
                // app setting.
                string rm = optStart9.Checked ? "S" : "M";
                DbModule.UpdateAppSettings("salesReportTo", rm);
                mainPgbar.Visible = false;
            }
            catch(Exception ex)
            {

            }
        }

        private void nudAgeFrom9_ValueChanged(object sender, EventArgs e)
        {
            // The minimum age sets the latest birth date: age 5 puts it five years before the
            // system date. The time of day is dropped.
            dtpAgeTo.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeFrom9.Value).Date;
        }

        /// <summary>
        /// The maximum age sets the earliest birth date: age 60 puts it sixty years before the
        /// system date.
        /// </summary>
        private void nudAgeTo9_ValueChanged(object sender, EventArgs e)
        {
            dtpAgeFrom.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeTo9.Value).Date;
        }


        /// <summary>
        /// Does nothing unless a doctor is chosen. A call from btnSearch resets the grid and starts
        /// the background load, and any other sender fills g1 from ds.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            txtPatient.ReadOnly = true;
            string uType = cmbDoctor.Tag.ToString();
            

            DataGridViewRow dgvr = null;
            int r = -1, iR = 0;
            
            DataRow dr = null;
            if (cmbDoctor.Text.Equals("-Select One-") == false)
            {
                try
                {
                    if (sender == btnSearch)
                    {
                        // Setting RowCount to 1 and then to 200 discards the old rows. The loop
                        // prepares 199 rows, blanks every cell, and gives column 0 the numbers 1
                        // to 199.
                        g1.RowCount = 1;g1.RowCount = 200;
                        for (r = 0; r < g1.RowCount - 1; r++)
                        {
                            dgvr = g1.Rows[r];
                            dgvr.HeaderCell.Value = "";
                            for (int c = 0; c < g1.ColumnCount; c++)
                            {
                                dgvr.Cells[c].Value = "";
                            }
                            // Every column from tih onward gets "0" instead of empty. btnX_Click
                            // relies on a "0" in the tih cell to tell an unsaved row.
                            for (int c = tih; c < g1.ColumnCount; c++)
                            {
                                dgvr.Cells[c].Value = "0";
                            }
                            dgvr.Cells[0].Value = (r + 1).ToString();
                        }
                        
                        txtMrNo.Focus();
                        // The shared ds is cleared so that the worker's Fill does not append to
                        // the last load. The button is disabled because RunWorkerAsync throws
                        // while the worker is still busy.
                        ds.Clear();adp.Dispose();
                        timer1.Enabled = true;
                        bgWorker.RunWorkerAsync();
                        btnSearch.Enabled = false;
                    }
                    else
                    {
                        // Copies each ds row into the g1 row with the same index, reading columns
                        // by name. iR keeps the token number of the last row copied.
                        for (r = 0; r < ds.Tables[0].Rows.Count; r++)
                        {
                            dr = ds.Tables[0].Rows[r];
                            dgvr = g1.Rows[r];dgvr.DefaultCellStyle.ForeColor = Color.DarkBlue;
                            iR = int.Parse(dr["tockenNo"].ToString());
                            dgvr.Cells[0].Value = dr["tockenNo"].ToString();
                            dgvr.Cells[1].Value = dr["patientNo"].ToString();
                            dgvr.Cells[2].Value = dr["phoneNo"].ToString();
                            dgvr.Cells[3].Value = dr["patient"].ToString();
                            dgvr.Cells[4].Value = dr["age"].ToString();
                            dgvr.Cells[tph].Value = dr["patientType"].ToString();
                            dgvr.Cells[7].Value = string.Format(fmtStr, float.Parse(dr["fee"].ToString()));
                            dgvr.Cells[9].Value = dr["Remarks"].ToString();
                            dgvr.Cells[pih].Value = dr["patientId"].ToString();
                            dgvr.Cells[tih].Value = dr["tockenId"].ToString();
                            dgvr.Cells[cdh].Value = dr["consulted"].ToString();
                            dgvr.Cells[fsh].Value = dr["feeStatusId"].ToString();
                            dgvr.Cells[drh].Value = dr["drId"].ToString();
                            dgvr.Cells[crh].Value = dr["crId"].ToString();
                            dgvr.Cells[6].Value = dr["weight"].ToString();
                            dgvr.Cells[5].Value = dr["tempr"].ToString();
                            dgvr.Cells[fh].Value = dr["fresh"].ToString();
                            dgvr.Cells[emh].Value = dr["emrgency"].ToString();

                            // Column 8 shows "Y" when the crId value is anything other than "0".
                            dgvr.Cells[8].Value = !dgvr.Cells[crh].Value.ToString().Equals("0") ? "Y" : "";
                        }//end for

                        // Stays true only while the current cell moves and g1_CellClick runs, and
                        // is reset below.
                        patientNoLeaveActive = true;

                        // r now equals the number of rows loaded, so the cursor lands on the first
                        // empty row. With 12 tokens loaded it lands on row index 12.
                        g1R = r;
                        g1.CurrentCell = g1.Rows[g1R].Cells[1];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(1, g1R));
                        
                        // Empty rows after the loaded ones continue the numbering from the last
                        // token copied, so a last token of 15 numbers them 16, 17 and onward. This
                        // runs only when that token is positive.
                        if(iR > 0)
                        {
                            for (r = g1R; r < g1.RowCount - 1; r++)
                            {
                                dgvr = g1.Rows[r];
                                iR++;
                                dgvr.Cells[0].Value = iR.ToString();
                            }
                        }

                        // Replaces the dark blue set while copying. Emergency shows red first,
                        // then consulted green, then fresh magenta, and any other row stays black.
                        for (r = 0; r < g1.RowCount - 1; r++)
                        {
                            dgvr = g1.Rows[r];
                            dgvr.DefaultCellStyle.ForeColor = Color.Black;
                            if(dgvr.Cells[emh].Value.ToString().Equals("Y"))
                            {
                                dgvr.DefaultCellStyle.ForeColor = Color.Red;
                            }
                            else if (dgvr.Cells[cdh].Value.ToString().Equals("Y"))
                            {
                                dgvr.DefaultCellStyle.ForeColor = Color.Green;
                            }
                            else if (dgvr.Cells[fh].Value.ToString().Equals("Y"))
                            {
                                dgvr.DefaultCellStyle.ForeColor = Color.Magenta;
                            }
                        }

                        

                        txtMrNo.Focus();
                        patientNoLeaveActive = false;
                        btnAdd.Enabled = true;
                        btnAdd.Tag = "0";
                        txtMrNo.ReadOnly = false;txtPhoneNo.ReadOnly = false;
                        mainPgbar.Visible = false;
                    }
                }
                catch (Exception ex)
                {

                }
            }//end if

        }



        /// <summary>
        /// Moves the busy indicator on by 25 each tick and wraps back to 25 once past 200, so 200
        /// becomes 225 and then 25. timer1.Tag must hold an integer text, and otherwise the parse
        /// throws and the tick is discarded.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                int pb = (int.Parse(timer1.Tag.ToString()) + 25);
                pb = pb > 200 ? 25 : pb;
                timer1.Tag = pb;
                bgWorker.ReportProgress(pb);
            }
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs the doctor and duty-date list procedure into the shared ds through the shared adp
        /// and cmdR. The doctor id comes from cmbDoctor.Tag, and chkShowFull sends "Y" or "N".
        /// Progress 50 and 199 stay within the bar's maximum of 200.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bgWorker.ReportProgress(50);
                cmdR.CommandText = "get_OP_reference_list_on_doctor_dutyDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = cmbDoctor.Tag.ToString();
                cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                cmdR.Parameters.Add("@pFull", SqlDbType.Char).Value = chkShowFull.Checked ? "Y" : "N";
                adp.SelectCommand = cmdR;
                adp.Fill(ds);
                bgWorker.ReportProgress(199);
            }
            catch(Exception ex)
            {

            }

        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value must stay within the bar's range, and every value reported in this code is
            // 200 or less.
            mainPgbar.Value = e.ProgressPercentage;
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
                btnSearch.Enabled = true;
                // Stops the indicator and re-enables Search, then calls btnSearch_Click with the
                // worker as sender. That takes the branch which copies ds into g1.
                btnSearch_Click(sender, new EventArgs());

            }
            catch(Exception ex)
            {

            }
        }


        /// <summary>
        /// Removes the current row only when its tih cell is "0", meaning it holds no saved token.
        /// It then renumbers the rows, resets the entry boxes and moves to the first unfilled row.
        /// </summary>
        private void btnX_Click(object sender, EventArgs e)
        {
            int gI = g1.Rows.Count;
            int r = 0;
            int iR = 0;
            DataGridViewRow dr = null;
            
            try
            {
                if (g1.CurrentRow.Cells[tih].Value.ToString().Equals("0"))
                {
                    g1.Rows.Remove(g1.CurrentRow);
                    // Counts rows from the top until one has an empty number or a patient name of
                    // two characters or fewer. With names in rows 0 to 4 and row 5 blank, iR is 5.
                    for (r = 0; r < g1.Rows.Count - 1; r++)
                    {
                        dr = g1.Rows[r];
                        if (dr.Cells[0].Value.ToString().Equals("") || dr.Cells[3].Value.ToString().Length <= 2)
                        {
                            break;
                        }
                        iR++;
                    }
                    // Renumbers column 0 as 1, 2, 3 and so on so the numbering has no gap where
                    // the row was removed.
                    for (r = 0; r < g1.RowCount - 1; r++)
                    {
                        g1.Rows[r].Cells[0].Value = (r + 1).ToString();
                    }
                    for (r = 1; r < g1.RowCount - 1; r++)
                    {
                        if (g1.Rows[r].Cells[0].Value.ToString().Equals(""))
                        {
                            g1.Rows[r].Cells[0].Value = "";
                        }
                    }                    
                    btnPrevOp.Text = "Prev OPs";btnPrevOp.Enabled = false;
                    txtPatient.Text = "-NOT FOUND-";
                    txtAge.Text = "";txtFee.Text = "0.00";
                    txtTempr.Text = "0.00";
                    txtWeight.Text = "0.00";
                    chkPaid.Checked = true;
                    g1R = iR;
                    g1.CurrentCell = g1.Rows[g1R].Cells[1];
                    g1_CellClick(sender, new DataGridViewCellEventArgs(1, g1R));
                    txtMrNo.Focus();
                    patientNoLeaveActive = false;

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        private void g9_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (-1) and the grid's last row are ignored. Otherwise the Patient#
                // in column 1 of the current row goes into the number box, the first tab is shown
                // and the caret moves to the end of the text.
                if (e.RowIndex >= 0 && e.RowIndex < g9.RowCount - 1)
                {
                    txtMrNo.Text = g9.CurrentRow.Cells[1].Value.ToString();
                    tabControl1.SelectedIndex = 0;
                    txtMrNo.Focus();
                    txtMrNo.SelectionStart = txtMrNo.Text.Length;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnWinPrintBill2_Click(object sender, EventArgs e)
        {
            try
            {
                // A billingPrinter value of "-Select One-" means no printer is set, and then
                // nothing prints.
                string billingPrinter = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='billingPrinter'");
                if (billingPrinter.Equals("-Select One-") == false)
                {
                    if (sender == btnWinPrintBill2)
                    {
                        // From btnWinPrintBill2 with the preview box unchecked, the user is asked
                        // whether to preview. With it checked the bill goes straight to the
                        // printer, as it does for any other sender.
                        if (chkPrintPreview.Checked == false)
                        {
                            if (MessageBox.Show("Print Preview?", "Bill Ref#:" + txtMrNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                printPreviewBill.Document = winPrintBill2;
                                printPreviewBill.ShowDialog();
                            }
                            else
                            { 
                                winPrintBill2.Print();
                            }
                        }
                        else
                        {
                            winPrintBill2.Print();
                        }
                    }
                    else
                    {
                        winPrintBill2.Print();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        
    }//end class
}//end namespace
