/*
 * Backs part of the LabMaster form: it saves lab print offset settings and limits what those
 * offset boxes accept. It also lists pending lab requests, loads a chosen request into the entry
 * grid, closes pending requests, searches patients and keeps two date pickers inside the financial
 * year. The requestId field links these steps: btnSearch44_Click fills g44, g44_CellClick sets
 * requestId from the clicked row, and checking chkClearLabRequest5 sends each id in requestId to
 * an update procedure. The shared commands cmdR, cmdW and cmdT are reused, and every use clears
 * their parameters and sets CommandText before running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Globalization;
using System.Management;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class LabMaster : Form
    {
        /// <summary>
        /// Saves three settings in order, so if a later write throws, the earlier ones stay saved
        /// and the exception message is shown instead of "OK..".
        /// </summary>
        private void btnOKLocal_Click(object sender, EventArgs e)
        {
            try
            {
                string str = txtColumResolutionOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetLab", str);

                str = txtColumResolutionOffset2.Text;
                DbModule.UpdateAppSettings("columResnOffsetLab2", str);

                // The third setting joins the product name offset, the group-separate flag as 1 or
                // 0, and the N-value size with semicolons, e.g. "12;1;8" when the box is checked.
                str = txtProductNameOffset.Text + ";" +
                    (chkGroupSeperate.Checked?"1":"0") + ";" +
                    txtNvalueSize.Text;
                DbModule.UpdateAppSettings("columResnOffsetLabProd", str);

                MessageBox.Show("OK..");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Shared KeyPress handler for three offset boxes; setting Handled drops the key. The
        /// product name offset accepts only digits and backspace (char 8), and the two resolution
        /// offsets also accept a decimal point.
        /// </summary>
        private void txtLoginPageOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtProductNameOffset)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                    { e.Handled = true; }
                }
                else if (sender == txtColumResolutionOffset)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
                    { e.Handled = true; }
                    else if (txtColumResolutionOffset.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    { e.Handled = true; }
                }
                else if (sender == txtColumResolutionOffset2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
                    { e.Handled = true; }
                    else if (txtColumResolutionOffset2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    { e.Handled = true; }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// An offset box that loses focus while empty gets "0", so btnOKLocal_Click reads a number
        /// rather than an empty string from it afterwards.
        /// </summary>
        private void txtLoginPageOffset_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtProductNameOffset)
                {
                    if (txtProductNameOffset.Text.Equals(""))
                    { txtProductNameOffset.Text = "0"; }
                }
                else if (sender == txtColumResolutionOffset)
                {
                    if (txtColumResolutionOffset.Text.Equals("")) 
                    { txtColumResolutionOffset.Text = "0"; }
                }
                else if (sender == txtColumResolutionOffset2)
                {
                    if (txtColumResolutionOffset2.Text.Equals(""))
                    { txtColumResolutionOffset2.Text = "0"; }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Runs only while chkClearLabRequest5 is checked, whichever control raised the event;
        /// unchecking does nothing. A requestId of "0" skips the updates but still shows "OK.." and
        /// calls timer1_Tick.
        /// </summary>
        private void chkClosePrescription_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkClearLabRequest5.Checked)
                {
                    if (!(requestId.Equals("0"))) 
                    {
                        // requestId built by g44_CellClick ends with ';', e.g. "15;16;"; trimming
                        // gives "15;16" so Split yields just "15" and "16" instead of a trailing
                        // empty part.
                        if (requestId.EndsWith(";"))
                        { requestId = requestId.Substring(0, requestId.Length - 1); }
                        string[] parts = requestId.Split(';');
                        for (int i = 0; i < parts.Length; i++)
                        {
                            // The update procedure runs once per id, so "15;16" makes two calls
                            // with @pRequestId 15 and then 16.
                            cmdW.CommandText = "update_serviceRequest_on_RequestId";
                            cmdW.Parameters.Clear(); cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = parts[i];
                            cmdW.ExecuteNonQuery();
                        }
                    }
                    MessageBox.Show("OK..");
                    timer1_Tick(sender, e);
                }
            }
            catch (Exception ex) { }
        }

        #region Search Pending Request
        /// <summary>
        /// Searches pending LAB requests for one patient in the chosen date range and moves the
        /// progress bar through 25, 125 and 175 before hiding it. Nothing is searched when the
        /// patient number box is empty.
        /// </summary>
        private void btnSearch44_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet();
            DataGridViewRow dgr = null; TextInfo tI = null;
            tI = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            string msg = "";
            // The button's Tag holds a patient id to search by, unless it is empty.
            string patientId = btnSearch44.Tag.ToString();
            if (!(txtPatientNo44.Text.Equals(""))) 
            {
                try
                {
                    // The id is looked up by patient number only on a direct click with no id in
                    // Tag, and only when the number differs from txtPatientNo; quotes are doubled
                    // because the number is put into a quoted SQL literal.
                    if (sender == btnSearch44 && patientId.Equals("") && !(txtPatientNo.Text.Equals(txtPatientNo44.Text.Trim())))
                    { patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo44.Text.Trim().Replace("'", "''") + "'"); }
                    cmdR.CommandText = "select_serviceRequest_details_all"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "LAB";
                    // ToLongDateString keeps only the date, so the time part of each picker is not
                    // sent.
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFrom44.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = dtpTo44.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    da.SelectCommand = cmdR; da.Fill(ds);

                    g44.DataSource = ds.Tables[0]; mainPgbar.Value = 125;

                    // Every row but the last gets a serial number 1..n in column 0.
                    int i;                  
                    for (i = 0; i < (g44.RowCount - 1); i++)
                    { dgr = g44.Rows[i]; dgr.Cells[0].Value = (i + 1).ToString(); }

                    // Widths are percentages of the grid width; for a 1000 px grid the visible
                    // columns get 50, 200, 200, 100, 320 and 100 px, which is 97% in all.
                    float gW = g44.Width;
                    g44.Columns[0].Width = (int)Convert.ToInt16((gW * 5) / 100);
                    g44.Columns[1].HeaderText = "Ref/Doctor";
                    g44.Columns[1].Width = (int)Convert.ToInt16((gW * 20) / 100);
                    g44.Columns[2].Visible = false; // patientId
                    g44.Columns[3].Visible = false;
                    g44.Columns[4].Visible = false;
                    g44.Columns[5].HeaderText = "Single/Group Test Name"; // test
                    g44.Columns[5].Width = (int)Convert.ToInt16((gW * 20) / 100);
                    g44.Columns[6].HeaderText = "Request Date"; // reqdate
                    g44.Columns[6].Width = (int)Convert.ToInt16((gW * 10) / 100);
                    g44.Columns[7].HeaderText = "Remarks";
                    g44.Columns[7].Width = (int)Convert.ToInt16((gW * 32) / 100); // remarks
                    g44.Columns[8].Visible = false; // requestId
                    g44.Columns[9].HeaderText = "Test Date"; // testdate
                    g44.Columns[9].Width = (int)Convert.ToInt16((gW * 10) / 100);                   

                    g44.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g44.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; 

                    // The per-type count summary and the follow-up patient search happen only when
                    // this button raised the event.
                    SqlDataReader dr;
                    if (sender == btnSearch44)
                    {
                        cmdR.CommandText = "gett_serviceRequest_count_On_patientId"; cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFrom44.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = dtpTo44.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;

                        dr = cmdR.ExecuteReader(); mainPgbar.Value = 175;
                        while (dr.Read())
                        { msg += dr["ftype"].ToString().Substring(0, 3) + ":" + dr["entries"].ToString() + " "; }
                        dr.Close();

                        // Lowercasing first lets ToTitleCase change "LAB:3" to "Lab:3", since
                        // ToTitleCase leaves all-caps words as they are.
                        txtRs.Text = tI.ToTitleCase(tI.ToLower(txtRs.Text));
                        if (!(msg.Equals(""))) 
                        { tabPage4.Text = "Pending List [" + tI.ToTitleCase(tI.ToLower(msg)) + "]"; }

                        // Copies the number into the main patient box and runs that box's search
                        // so the form shows the same patient.
                        txtPatientNo.Text = txtPatientNo44.Text; btnSearchPatientNo_Click(sender, e);
                    }
                }
                catch (Exception ex) { }
            }
            // Runs after the catch as well, so the progress bar is hidden even when the search
            // fails or is skipped.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Loads a clicked pending request into the entry form; header clicks (row -1) and the
        /// grid's last row are ignored. Single-test rows fill g1 with one line per request, while
        /// group rows only set the group, remarks and one request id.
        /// </summary>
        private void g44_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dgr; SqlDataReader dr = null;
            DataRow row = null;
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet();
            try
            {
                if ((e.RowIndex >= 0) && e.RowIndex < (g44.RowCount - 1))
                {
                    // The doctor combo text is set first because the single-test branch reads the
                    // doctor id from the item this text selects.
                    cmbDoctor.Text = g44.CurrentRow.Cells[1].Value.ToString(); // doc name
                    // oldTestgroup is reset together with the combo so the group change check
                    // starts from "-Select One-".
                    oldTestgroup = "-Select One-"; // for checking group change
                    cmbTestGroup.Text = "-Select One-";
                    requestId = ""; txtRemarks.Text = "";
                    // Clears every cell in all rows of g1 except the last, so lines from an
                    // earlier selection don't mix with the new ones.
                    for (int i = 0; i < (g1.RowCount - 1); i++)
                    {
                        dgr = g1.Rows[i];
                        for (int j = 0; j < g1.ColumnCount; j++)
                        { dgr.Cells[j].Value = ""; }
                    }

                    if (g44.CurrentRow.Cells[5].Value.ToString().Equals("#Single Test#")) // single test
                    { 
                        DataItem selectedDoc1 = (DataItem)cmbDoctor.SelectedItem;
                        string doctorId1 = selectedDoc1.idField.ToString();

                        cmdR.CommandText = "select_serviceRequest_Lab_single_test"; cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g44.CurrentRow.Cells[2].Value.ToString();
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId1;
                        // The request date shown in column 6 is converted by CModule.yyyymmdd
                        // before being sent.
                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.yyyymmdd(g44.CurrentRow.Cells[6].Value.ToString());
                        da.SelectCommand = cmdR; da.Fill(ds);

                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            row = ds.Tables[0].Rows[i];
                            // Ids are collected with a trailing ';', e.g. "15;16;", which
                            // chkClosePrescription_CheckedChanged trims before splitting.
                            requestId = requestId + row["requestId"].ToString() + ";";
                            // Remarks come from the first request whose remarks replace an empty,
                            // "NA" or "Remarks" box; later requests keep what is there unless it
                            // is still one of these.
                            if (txtRemarks.Text.Equals("") || txtRemarks.Text.Equals("NA") || txtRemarks.Text.Equals("Remarks"))
                            { txtRemarks.Text = row["remarks"].ToString(); }

                            cmdR.CommandText = "select_labTestDetails_on_testName"; cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pTestName", SqlDbType.VarChar).Value = row["request1"].ToString();
                            // The procedure gets 2 decimals when fmtStr is "{0:0.00}", otherwise
                            // 3.
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}"?2:3);
                            cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = "M";
                            dr = cmdR.ExecuteReader();
                            if (dr.Read())
                            {
                                // Request i fills g1 row i, so g1 needs at least as many rows as
                                // there are requests.
                                dgr = g1.Rows[i]; 
                                dgr.Cells[8].Value = dr["labTestId"].ToString(); // labtestId
                                txtTn.Text = dr["testName"].ToString();
                                txtTc.Text = dr["testCode"].ToString();
                                txtNv.Text = dr["normalValue"].ToString();
                                txtUt.Text = dr["unit"].ToString();
                                // In-patients ("I") are charged ipFee and others opFee, formatted
                                // with fmtStr; a fee of 150 with "{0:0.00}" shows "150.00".
                                if (patientType == "I")
                                { txtCh.Text = string.Format(fmtStr,(float.Parse(dr["ipFee"].ToString()))); }
                                else 
                                { txtCh.Text = string.Format(fmtStr, (float.Parse(dr["opFee"].ToString()))); }
                                txtIns.Text = string.Format(fmtStr, (0));

                                // Values pass through the text boxes into the row: name in column
                                // 2, normal value 3, unit 4, charge 6, insurance 7, code 1, serial
                                // 0; column 5 is left as cleared.
                                dgr.Cells[2].Value = txtTn.Text; dgr.Cells[3].Value = txtNv.Text;
                                dgr.Cells[4].Value = txtUt.Text; dgr.Cells[6].Value = txtCh.Text;
                                dgr.Cells[7].Value = txtIns.Text; dgr.Cells[1].Value = txtTc.Text;
                                dgr.Cells[0].Value = txtSl.Text;
                            }
                            dr.Close();
                        } 
                    }
                    else // group tests
                    {
                        // A group row carries one request id in column 8, with no trailing ';'.
                        cmbTestGroup.Text = g44.CurrentRow.Cells[5].Value.ToString();
                        txtRemarks.Text = g44.CurrentRow.Cells[7].Value.ToString();
                        requestId = g44.CurrentRow.Cells[8].Value.ToString();
                    }
                }
            }
            catch (Exception ex) { }
        }
        #endregion Search Pending Request

        private void LabMaster_Activated(object sender, EventArgs e)
        { txtPatient.Focus(); }

        private void LabMaster_Shown(object sender, EventArgs e)
        { txtPatient.Focus(); }

        /// <summary>
        /// F1 runs the Add button's handler and F11 the Help button's handler; other keys are
        /// ignored.
        /// </summary>
        private void LabMaster_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.F1)
                { btnAdd_Click(btnAdd, e); }
                else if (e.KeyCode == System.Windows.Forms.Keys.F11)
                { btnHelp_Click(btnHelp, e); }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Builds a bill header line of "S# ", Particulars padded to paWidth through CModule.Ljj,
        /// and amount titles of amountWidth through CModule.rjj. Each letter of the code picks a
        /// title in order: a = Amount, d = Discount, i = Insurance, b = Balance. For "a", Amount is
        /// added only when seperateRateInBill is "1". Any other code returns "".
        /// </summary>
        private string printDosColHeader(string tempCols, int paWidth, int amountWidth, string seperateRateInBill)
        {
            string dosCol = "";
            if (tempCols == "a") 
            {
                if (seperateRateInBill.Equals("1"))
                { dosCol = "S# " + CModule.Ljj("Particulars", paWidth) + CModule.rjj("Amount", amountWidth); }
                else
                { dosCol = "S# " + CModule.Ljj("Particulars", paWidth); }
            } 
            else if (tempCols == "adb") { dosCol = "S# " + CModule.Ljj("Particulars", paWidth) + CModule.rjj("Amount", amountWidth) + CModule.rjj("Discount", amountWidth) + CModule.rjj("Balance", amountWidth); }
            else if (tempCols == "adib") { dosCol = "S# " + CModule.Ljj("Particulars", paWidth) + CModule.rjj("Amount", amountWidth) + CModule.rjj("Discount", amountWidth) + CModule.rjj("Insurance", amountWidth) + CModule.rjj("Balance", amountWidth); }
            else if (tempCols == "aib") { dosCol = "S# " + CModule.Ljj("Particulars", paWidth) + CModule.rjj("Amount", amountWidth) + CModule.rjj("Insurance", amountWidth) + CModule.rjj("Balance", amountWidth); }
            return dosCol;
        }

        /// <summary>
        /// Keeps the collection date inside the allowed range: a date before cutoffdate becomes
        /// cutoffdate, then one before beginFinYear becomes beginFinYear. A date after the day
        /// before beginFinYear's anniversary becomes that last day. Setting Text raises this event
        /// again, and the new date then passes every check.
        /// </summary>
        private void dtpCollectionDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CModule.cutoffdate.CompareTo(dtpCollectionDate.Value) > 0) { dtpCollectionDate.Text = CModule.cutoffdate.ToShortDateString(); }
                else if (CModule.beginFinYear.CompareTo(dtpCollectionDate.Value) > 0) { dtpCollectionDate.Text = CModule.beginFinYear.ToShortDateString(); }
                else
                { DateTime cDate = CModule.beginFinYear.AddYears(1); DateTime tDate = cDate.AddDays(-1); if (tDate.CompareTo(dtpCollectionDate.Value) < 0) { dtpCollectionDate.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString(); } }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same clamping as the collection date, applied to dtpDate8.
        /// </summary>
        private void dtpDate8_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CModule.cutoffdate.CompareTo(dtpDate8.Value) > 0) { dtpDate8.Text = CModule.cutoffdate.ToShortDateString(); }
                else if (CModule.beginFinYear.CompareTo(dtpDate8.Value) > 0) { dtpDate8.Text = CModule.beginFinYear.ToShortDateString(); }
                else
                { DateTime cDate = CModule.beginFinYear.AddYears(1); DateTime tDate = cDate.AddDays(-1); if (tDate.CompareTo(dtpDate8.Value) < 0) { dtpDate8.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString(); } }
            }
            catch (Exception ex) { }
        }

        private void lnkNewCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The test management dialog opens modally with Tag "inner;0", and this handler
                // waits until it closes.
                LabTestManagement x = new LabTestManagement(); x.Tag = "inner;0";
                x.ShowDialog();
            }
            catch (Exception ex) { }
        }

        #region Search Patient
        /// <summary>
        /// Builds a patient search query, adding one AND clause per filled filter, and binds it to
        /// g9. Any error is ignored and leaves the progress bar showing.
        /// </summary>
        private void btnSearch9_Click(object sender, EventArgs e)
        {            
            mainPgbar.Visible = true; mainPgbar.Maximum = 200; mainPgbar.Value = 5;
            string qry = "";
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet();
            string fromDOB, toDOB; int i; string fAddress;

            // Birth date limits are written as unpadded year-month-day text and put straight into
            // the query.
            fromDOB = dtpAgeFrom.Value.Year + "-" + dtpAgeFrom.Value.Month + "-" + dtpAgeFrom.Value.Day;
            toDOB = dtpAgeTo.Value.Year + "-" + dtpAgeTo.Value.Month + "-" + dtpAgeTo.Value.Day;
            try
            {
                // Parameters are cleared first because each filter below adds its own only when
                // used, and values from a previous search must not stay.
                cmdT.Parameters.Clear();
                // The age column depends on how old the patient is: 10 or more years gives "N Ys",
                // 1 to 9 years gives years and leftover months, e.g. 26 months gives "2 Ys 2 Ms",
                // at least a month gives "N Ms", and otherwise "N Ds".
                qry = "SELECT 0 'S#',patientNo 'Patient#',ir.ipNo 'IP#',patient 'Patient',employee 'Doctor',case when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys' " +
                    " when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms' " +
                    " when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms' " +
                    " else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'Age'" +
                    ",sex 'Sex',p.guardian + case when p.guardian='NA' then '' else ' [' + co + ']' end " +
                    " AS Guardian, p.adress + ',' + city + ',' + fstate + ','+  country 'Address'" +
                    ",place + ',' + pin 'Place', PhoneNo 'Phone' " +
                    "FROM patients p LEFT JOIN relations r ON  p.relationId=r.relationId LEFT JOIN cities c ON p.cityId=c.cityId LEFT JOIN countries cN ON p.countryId=cN.countryId LEFT JOIN states st ON p.stateId=st.stateId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN doctors d ON p.doctorId=d.doctorId LEFT JOIN employees em ON p.doctorId=em.employeeId LEFT JOIN ipRegister ir ON p.ipId=ir.ipId " +
                    "WHERE p.patientId>0";
                // With optStart9 checked the name must start with the text; otherwise it may
                // appear anywhere. Address and phone always match by prefix.
                if (!(txtPatient9.Text.Trim().Equals(""))) { qry = qry + " and p.patient LIKE @pPatient"; cmdT.Parameters.Add("@pPatient", SqlDbType.VarChar).Value = (optStart9.Checked ? "" : "%") + txtPatient9.Text.Trim() + "%"; }
                if (!(txtAddress9.Text.Trim().Equals(""))) { qry = qry + " and p.adress LIKE @pAddress"; cmdT.Parameters.Add("@pAddress", SqlDbType.VarChar).Value = txtAddress9.Text.Trim() + "%"; }
                // The place is matched by its name through a subquery on places, so the text must
                // equal a stored place name.
                if (!(cmbPlace9.Text.Equals("-Select One-"))) { qry = qry + " and p.placeId=(select placeId from places where place=@pPlace)"; cmdT.Parameters.Add("@pPlace", SqlDbType.VarChar).Value = cmbPlace9.Text; }
                if (!(txtPhoneNo9.Text.Trim().Equals(""))) { qry = qry + " and (p.phoneNo LIKE @pPhone OR p.mobileNo LIKE @pPhone)"; cmdT.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = txtPhoneNo9.Text.Trim() + "%"; }
                // Sex is filtered only when exactly one box is checked; both or neither return
                // both sexes.
                if (chkMale9.Checked && !chkFemale9.Checked) { qry = qry + " and sex='M'"; }
                else if (!chkMale9.Checked && chkFemale9.Checked) { qry = qry + " and sex='F'"; }

                // The date-of-birth range is always applied, and results are sorted by patient
                // name.
                qry = qry + " and p.dob BETWEEN '" + fromDOB + "' AND '" + toDOB + "' ORDER BY p.patient";

                cmdT.CommandText = qry;
                da.SelectCommand = cmdT; da.Fill(ds); mainPgbar.Value = 190;
                g9.DataSource = ds.Tables[0];

                // Fixed pixel widths; column 4 (Doctor) keeps its default width.
                g9.Columns[0].Width = 50; g9.Columns[1].Width = 70; g9.Columns[2].Width = 90; g9.Columns[3].Width = 150; g9.Columns[5].Width = 60; g9.Columns[6].Width = 60; g9.Columns[7].Width = 150; g9.Columns[8].Width = 350;
                g9.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               
                // Every row but the last gets a serial number 1..n in column 0.
                for (i = 0; i < (g9.RowCount - 1); i++)
                { g9.Rows[i].Cells[0].Value = (i + 1).ToString(); }

                // The name-match mode is saved as "S" or "M" in the salesReportTo setting.
                fAddress = optStart9.Checked ? "S" : "M"; DbModule.UpdateAppSettings("salesReportTo", fAddress);
                mainPgbar.Visible = false;
            }
            catch (Exception ex) { }
        }
        #endregion Search Patient

        /// <summary>
        /// A minimum age sets the latest birth date: a minimum of 5 sets dtpAgeTo to five years
        /// before systemDate.
        /// </summary>
        private void nudAgeFrom9_ValueChanged(object sender, EventArgs e)
        { dtpAgeTo.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeFrom9.Value).Date; }

        /// <summary>
        /// A maximum age sets the earliest birth date in dtpAgeFrom the same way.
        /// </summary>
        private void nudAgeTo9_ValueChanged(object sender, EventArgs e)
        { dtpAgeFrom.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeTo9.Value).Date; }

        /// <summary>
        /// Changes each typed character in the doctor combo to upper case.
        /// </summary>
        private void cmbDoctor_KeyPress(object sender, KeyPressEventArgs e)
        { e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper()); }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the lab printer settings dialog modally, with the same "inner;0" Tag used for
            // the test management dialog.
            try
            { PrinterSettingsLab x = new PrinterSettingsLab(); x.Tag = "inner;0"; x.ShowDialog(); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        private void txtRs_Enter(object sender, EventArgs e)
        {
            // Entering txtRs moves g1's current cell to column 5 of row g1R; an index out of range
            // shows the exception message.
            try { g1.CurrentCell = g1.Rows[g1R].Cells[5]; }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        #region Dispose + DDL
        /// <summary>
        /// Disposes the designer's components container before the base form, and only when called
        /// with disposing set to true.
        /// </summary>
        protected override void Dispose(bool disposing)
        { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
        #endregion Dispose + DDL
    }
}
