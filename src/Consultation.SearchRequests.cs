/*
 * Loads one patient's record by patient number into the consultation form, then lets the user save
 * that visit's service requests and an optional referral to another doctor. btnSearch_Click reads
 * the patient's details, then runs one UNION query that returns service requests, past
 * consultations, lab entries and a photo marker, each tagged by a two-letter type. It fills
 * request boxes, two pre-sized grids and a photo from those rows. btnAddRequest4_Click deletes the
 * visit's requests and re-inserts them from the same boxes inside one transaction, committing only
 * when at least one section was written. Both handlers read doctor, name and gender from
 * colon-separated fields of the form's Tag.
 */
using System;
using System.Windows.Forms ;
using System.Drawing ;
using System.Data ;
using System.Data.SqlClient ;
using System.IO;
using System.Globalization;


namespace Welsaren 
{
    public partial class Consultation : Form
    {
        #region Other Methods

        /// <summary>
        /// Reads the patient in two round trips: a stored procedure keyed on the typed patient
        /// number, then one batched text query keyed on the patientId it returned. The progress bar
        /// is driven to 100, 190 and 199 of a 200 maximum between the steps and hidden at the end,
        /// whether or not an error was caught.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = tp;
            timer1.Enabled = true;
            // patientName is reused below as scratch text for request items, doctor names and the
            // limit message, not only for the patient's name.
            string query = "", patientName = "", recordUploaded = "N";
            string patientType = "";
            // The "0" stored in txtPatientNo4.Tag works as a not-found marker; it is only replaced
            // when the lookup returns a row, and is tested after the lookup.
            lblDetails4.Text /* PatientNo */ = "0";
            txtPatientNo4.Tag = "0";  // patientId
            clickedId = 0;  // a new search starts a new consultation
            string[] pentry = null;
            string doctorId = "0", consultId = "0";
            string patientNames = "";

            DataGridViewRow dRow = null;
            SqlDataReader dr = null;

            // Built from the picker's parts with no zero padding, so single-digit months and days
            // appear as one digit; these strings are pasted straight into the consult and lab date
            // ranges of the query.
            string fromDate = dtpFrom5.Value.Year + "-" + dtpFrom5.Value.Month + "-" + dtpFrom5.Value.Day;
            string toDate = dtpTo5.Value.Year + "-" + dtpTo5.Value.Month + "-" + dtpTo5.Value.Day;

            try
            {
                // find out Doctorid of the Patient
                cmdR.CommandText = "select_patientDetails_on_patientNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, tp).Value = txtPatientNo4.Text.Trim();
                dr = cmdR.ExecuteReader();
                // Only the first returned row is used; with no row the Tag keeps "0" and the
                // incorrect-number message follows.
                if (dr.Read())
                {
                    txtPatientNo4.Tag = dr["patientId"].ToString();
                    patientType = dr["patientType"].ToString();
                    // A patientType of "O" or "I" adds a suffix such as " [OP]" or " [IP]"; any
                    // other type adds nothing.
                    patientName = dr["patient"].ToString() + ", " + dr["guardian"].ToString() + ", Sex:" + dr["sex"].ToString()
                        + ", Age:" + dr["age"].ToString() + "\n Main Doctor: " + dr["employee"].ToString()
                        + (patientType.Equals("O") || patientType.Equals("I") ? " [" + patientType + "P]" : "");
                    patientNames = " [M/R No:" + txtPatientNo4.Text.Trim() + ", " + dr["patient"].ToString() + "]";
                }
                dr.Close();

                mainPgbar.Value = 100;
                // The patient type is parked in this label's Tag so btnAddRequest4_Click can read
                // it back when writing the token and consult entries.
                lblDetails4.Tag = patientType;
                lblDetails5.Text = patientNames;
                tabPage6.Text = "Case Sheet/Test Result " + patientNames;
                lblDetails4.Text = patientName;
                this.Text = "New Lab/Radiology Test Etc " + patientNames;

                // ToLower runs before ToTitleCase because ToTitleCase leaves words written wholly
                // in capitals unchanged.
                TextInfo ti = new CultureInfo("en-us", false).TextInfo;
                if (txtPatientNo4.Tag.ToString().Equals("0"))
                {
                    MessageBox.Show("Incorrect Patient No:" + txtPatientNo4.Text, "[Invalid Data Entry!]",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    // Without "inner" in the form's Tag, doctorId and consultId stay "0", so the
                    // service-request part of the query is filtered on doctor 0.
                    if (this.Tag.ToString().Contains("inner"))
                    {
                        // Tag fields are read by position: field 2 is the doctor id and field 5
                        // the consult id; fields 3 and 4 are read as name and gender when saving.
                        pentry = this.Tag.ToString().Split(Convert.ToChar(":"));
                        doctorId = pentry[2];
                        consultId = pentry[5];
                    }

                    // Each branch returns a type code, one packed text column and a sort column.
                    // Service requests are limited to this patient, doctor and visit date with
                    // op='Y'; consultations (consulted='Y') and lab entries use the from/to range;
                    // the photo branch only signals that a photo row exists. Sorting by ftype puts
                    // lb, pd, pf and sr rows in that order, newest first within each type, so
                    // service requests are handled last.
                    query = "declare @pPatientId int;set @pPatientId=" + txtPatientNo4.Tag.ToString()
                        + ";declare @pConsultId int;set @pConsultId=" + consultId
                        + ";declare @pDoctorId smallint;set @pDoctorId=" + doctorId
                        + ";declare @pDate smalldatetime;set @pDate='" + CModule.yyyymmdd(dtpDate4.Text)
                        + "';"
                    // SERVICE REQUEST
                   + "SELECT 'sr' 'ftype',convert(VARCHAR,sr.requestId)+':'+t.ftype+':'+sr.request1+':'+sr.request2"
                   + "+':'+sr.remarks+':'+closed+':'+case when t.ftype=s.servicename then 'Y' else 'N' end"
                   + "+':'+convert(varchar,extraId)+':'+emergenci+':'+convert(varchar,proposedDate,103)"
                   + "+':'+convert(varchar,extraId2) 'fentry',sr.fdate 'ob' FROM serviceRequest sr "
                   + "LEFT JOIN employees e1 ON sr.doctorId=e1.employeeId "
                   + "left join serviceRequestType t on sr.typeId=t.typeId "
                   + "left join services s on t.ftype=s.servicename and s.serviceId>=20 "
                   + " whERE sR.patientId=@pPatientId and e1.employeeId=@pDoctorId and sr.fdate=@pDate "
                   + "and op='Y' "
                   // OPD ENTRY
                   + "UNION "
                   + "SELECT 'pd' 'ftype',convert(VARCHAR,doctorId)+'|'+convert(varchar,dutydate,103) "
                   + "+ ' - '+ substring(dutyTime,1,5)+'|'+convert(varchar,dutydate,103)+'|'+employee"
                   + "+'|'+convert(VARCHAR,cr.Weight)+'|'+convert(VARCHAR,consultId)+'|'+cr.Remarks"
                   + "+'|'+cr.Complaint+'|'+cr.Diagnos+'|'+convert(VARCHAR,cr.patientId) 'fentry',cr.dutyDate 'ob' "
                   + "FROM consultRegister cr JOIN employees e ON cr.doctorId=e.employeeId "
                   + "WHERE cr.patientId=@pPatientId and cr.consulted='Y' and cr.dutydate between '"
                   + fromDate + "' and '" + toDate + "' "
                   // LAB ENTRY
                   + "UNION "
                   + "SELECT 'lb' 'ftype',convert(varchar,Lm.labId) + ';' + Lm.entryNo + ';' + "
                   + "CONVERT(varchar,sampleDate,3) +': '+CONVERT(varchar,sampleTime,3) + ';' +  "
                   + "e.Employee + ';' + Lm.remarks + ';' + usar 'entry',"
                   + "sampleDate 'ob' FROM labMaster Lm LEFT JOIN employees e ON Lm.doctorId=e.employeeId "
                   + "LEFT JOIN users u ON Lm.LmyUserId=u.userId WHERE lm.patientId=@pPatientId and lM.sampleDate "
                   + "BETWEEN '" + fromDate + "' AND '" + toDate + "' "
                   // PHOTOFILE?
                   + "union select 'pf' 'ftype','ok' 'fentry',getdate() 'ob' "
                   + "from patientPhotoSub where patientId=@pPatientId order by ftype,ob desc";

                    cmdT.CommandText = query;
                    dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 190;
                    // i and i1 start at -1 and are raised before use, so the first consult and lab
                    // rows land at row 0 and each ends as the index of the last filled row.
                    int i = -1, i1 = -1;

                    while (dr.Read())
                    {
                        // With SQL Server's default null handling, any NULL column inside a
                        // concatenation makes the whole packed value NULL, and such a row is
                        // skipped here.
                        if (dr[1] != DBNull.Value)
                        {
                            if (dr[0].ToString().Equals("sr")) // Serice REQUEST
                            {
                                patientName = "";
                                // Fields of the packed request, by index: 0 requestId, 1 type, 2
                                // request1, 3 request2, 4 remarks, 5 closed, 6 Y/N match against a
                                // service name, 7 extraId, 8 emergency flag, 9 proposed date
                                // (style 103, dd/mm/yyyy), 10 extraId2.
                                pentry = dr[1].ToString().Split(Convert.ToChar(":"));
                                // One LAB row is stored per test, so several LAB rows are joined
                                // back into txtRequest4 with ";" after this branch; the box's Tag
                                // ends up holding the requestId of the last LAB row read.
                                if (pentry[1].Equals("LAB"))
                                {
                                    patientName = pentry[2].Equals("NA") ? "" : pentry[2];
                                    txtRemarks4.Text = pentry[4].Equals("NA") ? "" : pentry[4];
                                    gpbLab4.Tag = pentry[0];
                                    dtpLabDate4.Text = pentry[9];
                                    // Each box is left enabled unless the closed field equals
                                    // "NA", and btnAddRequest4_Click only writes from enabled
                                    // boxes.
                                    gpbLab4.Enabled = pentry[5].Equals("NA") ? false : true;
                                }
                                else if (pentry[1].Equals("RADIOLOGY"))
                                {
                                    cmbService42.Text = pentry[1];
                                    txtRequest42.Text = pentry[2].Equals("NA") ? "" : pentry[2];
                                    txtRemarks42.Text = pentry[4].Equals("NA") ? "" : pentry[4];
                                    gpbSvc42.Tag = pentry[0];
                                    dtpSvcDate42.Text = pentry[9];
                                    cmbService42.Enabled = pentry[5].Equals("NA") ? false : true;
                                }
                                else if (pentry[1].Equals("MINOR PROCEDURES"))
                                {
                                    cmbService43.Text = pentry[1];
                                    txtRequest43.Text = pentry[2].Equals("NA") ? "" : pentry[2];
                                    txtRemarks43.Text = pentry[4].Equals("NA") ? "" : pentry[4];
                                    gpbSvc43.Tag = pentry[0];
                                    dtpSvcDate43.Text = pentry[9];
                                    cmbService43.Enabled = pentry[5].Equals("NA") ? false : true;
                                }
                                else if (pentry[1].Equals("OTHER TESTS"))
                                {
                                    cmbService44.Text = pentry[1];
                                    txtRequest44.Text = pentry[2].Equals("NA") ? "" : pentry[2];
                                    txtRemarks44.Text = pentry[4].Equals("NA") ? "" : pentry[4];
                                    gpbSvc44.Tag = pentry[0];
                                    dtpSvcDate44.Text = pentry[9];
                                    cmbService44.Enabled = pentry[5].Equals("NA") ? false : true;
                                }
                                else if (pentry[1].Equals("DOCTOR"))
                                {
                                    // For DOCTOR rows the remarks box takes field 3 (request2) and
                                    // the box's Tag takes field 7 (extraId); these rows fill gpb46
                                    // rather than the referral box gpbRef45.
                                    cmbService46.Text = pentry[1].Equals("") ? "-Select One-" : pentry[1];
                                    txtRequest46.Text = pentry[2].Equals("NA") ? "" : pentry[2];
                                    txtRemarks46.Text = pentry[3].Equals("NA") ? "" : pentry[3];
                                    gpb46.Tag = pentry[7];
                                    gpb46.Enabled = pentry[5].Equals("NA") ? false : true;
                                }

                                // Only the LAB branch sets patientName here; for example LAB rows
                                // carrying "Cbc" and then "Esr" leave txtRequest4 as "Cbc;Esr",
                                // the same ";" list that saving splits back into rows.
                                if (!patientName.Equals(""))
                                    txtRequest4.Text = txtRequest4.Text.Equals("") ? patientName :
                                        txtRequest4.Text + ";" + patientName;
                            }
                            else if (dr[0].ToString().Equals("pd")) // Consult REGISTER
                            {
                                // Rows are not added here; g31 must already hold enough rows, and
                                // indexing past them throws the out-of-range error that the catch
                                // block reports as the visit limit.
                                i++;
                                dRow = g31.Rows[i];
                                dRow.Cells[sl31].Value = (i + 1).ToString();

                                // Consult fields split on "|": 0 doctorId, 1 date plus first five
                                // characters of the duty time, 2 date, 3 doctor name, 4 weight, 5
                                // consultId, 6 remarks, 7 complaint, 8 diagnosis, 9 patientId.
                                pentry = dr[1].ToString().Split(Convert.ToChar("|"));
                                dRow.Cells[di31].Value /* doctorId */ = pentry[0];
                                dRow.Cells[tm31].Value /* consultTime */ = pentry[1];
                                dRow.Cells[dt31].Value /*dutyDate */ = pentry[2];

                                // Doctor names are title-cased and then "Md" and "Mbbs" are
                                // restored to capitals wherever they occur in the text, not only
                                // as whole words.
                                patientName = ti.ToTitleCase(ti.ToLower(pentry[3]));
                                patientName = patientName.Replace("Md", "MD");
                                patientName = patientName.Replace("Mbbs", "MBBS");
                                dRow.Cells[dr31].Value /* employee */ = patientName;

                                dRow.Cells[wt31].Value /* weight */ = pentry[4];
                                dRow.Cells[ci31].Value /* consultId */ = pentry[5];
                                dRow.Cells[rm31].Value /* remarks */ = pentry[6];
                                dRow.Cells[cm31].Value /* compalint */ = pentry[7];
                                dRow.Cells[dg31].Value /* diagnos */ = pentry[8];
                                dRow.Cells[pi31].Value /* patientId */ = pentry[9];
                            }
                            else if (dr[0].ToString().Equals("lb")) // LAB MASTER
                            {
                                // Same pre-sized rule as the consult grid: g71 rows are indexed,
                                // not added, so too many lab entries end in the out-of-range
                                // catch.
                                i1++;
                                dRow = g71.Rows[i1];
                                dRow.Cells[0].Value = (i1 + 1).ToString();

                                // Lab fields split on ";": 0 labId, 1 entryNo, 2 sample date and
                                // time, 3 doctor name, 4 remarks, 5 the user column.
                                pentry = dr[1].ToString().Split(Convert.ToChar(";"));
                                dRow.Cells[1].Value /* labId */ = pentry[0];
                                dRow.Cells[2].Value /* entryNo */ = pentry[1];
                                dRow.Cells[3].Value /* sampleDate */ = pentry[2];

                                patientName = ti.ToTitleCase(ti.ToLower(pentry[3]));
                                patientName = patientName.Replace("Md", "MD");
                                patientName = patientName.Replace("Mbbs", "MBBS");
                                dRow.Cells[4].Value /* employee */ = patientName;

                                dRow.Cells[5].Value /* remarks */ = pentry[4];
                                dRow.Cells[6].Value /* usar */ = pentry[5];
                            }
                            else if (dr[0].ToString().Equals("pf"))
                            {
                                // Any pf row only records that a stored photo exists; the image
                                // bytes are fetched separately after the reader is closed.
                                recordUploaded = "Y";
                            }
                        }
                    }
                    dr.Close();

                    // PHOTOFILE?
                    mainPgbar.Value = 199;
                    // Keeps the filled rows plus one blank row; for example three consult entries
                    // leave i at 2 and RowCount at 4, and no entries leave a single blank row.
                    g31.RowCount = i + 2;
                    g71.RowCount = i1 + 2;
                    // The default picture from the Images folder is shown first and is replaced
                    // only when a non-empty photo blob comes back.
                    picPhoto5.Image = Image.FromFile(Application.StartupPath + "\\Images\\ptimg.jpg");
                    if (recordUploaded.Equals("Y"))
                    {
                        cmdR.CommandText = "get_patientPhotoSub_on_patientId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = txtPatientNo4.Tag.ToString();
                        dr = cmdR.ExecuteReader();
                        // The blob is used only when a row exists, the column holds a byte array,
                        // and that array is not empty; otherwise the default picture stays.
                        if (dr.Read() && dr["photofile"] is byte[] && ((byte[])dr["photofile"]).Length > 0)
                        {
                            byte[] data = (byte[])dr["photofile"];
                            MemoryStream memstr = new MemoryStream(data);
                            // The MemoryStream is left open, which Image.FromStream needs for as
                            // long as the image is in use.
                            picPhoto5.Image = Image.FromStream(memstr);
                            picPhoto5.Refresh();
                        }
                        dr.Close();
                    }
                    // Runs only for a found patient and only after both readers are closed, with
                    // the patientId string rather than the typed number.
                    loadImageList(txtPatientNo4.Tag.ToString());
                }

            }
            catch (Exception ex)
            {
                // Matches the out-of-range text raised when the consult or lab rows run out, and
                // treats it as too many entries in the chosen period; the message multiplies
                // txtPrevFrom5 by rowcount, and rowcount is then set to 4.
                if (ex.ToString().Contains("Index was out of range"))
                {
                    patientName = "Total OP/IP Entries Displayable During the Period Exceeds Limit: " +
                        (int.Parse(txtPrevFrom5.Text) * rowcount).ToString() +
                        "\nProvision Given for 3 Entries Per Month.\n[Solution: Increase Months and Click REFRESH LIST]";
                    MessageBox.Show(patientName, "[Frequent Visitor!]",
                       MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    dr.Close();
                    rowcount = 4;
                }
                else
                {
                    // Other errors close the reader only if one was opened and is still open,
                    // since the failure may come before or after ExecuteReader.
                    if (dr != null && !dr.IsClosed)
                        dr.Close();
                    MessageBox.Show(ex.Message.ToString(), "[Error Occured!!]",
                       MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

            mainPgbar.Visible = false;
            timer1.Enabled = false;
        }

        /// <summary>
        /// Accepts digits and backspace (character code 8) only; every other key is marked handled
        /// and never reaches the box.
        /// </summary>
        private void txtTockenNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Shared by both test pickers: cmbTestGroup4 adds its text, and any other sender adds
        /// cmbTestName4's text to the request list.
        /// </summary>
        private void cmbTestGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is appended while searchActive is true.
            if (!searchActive)
            {
                try
                {
                    if (sender == cmbTestGroup4)
                    {
                        // The placeholder "-Select One-" is never added; Contains is a substring
                        // test, so a name that already appears inside a longer entry also counts
                        // as present.
                        if (!cmbTestGroup4.Text.Equals("-Select One-") && !txtRequest4.Text.Contains(cmbTestGroup4.Text))
                        {
                            // Items are joined by " ; ", which saving splits on ";" and trims,
                            // giving one LAB request row per item.
                            if (txtRequest4.Text.Length > 0)
                                txtRequest4.AppendText(" ; ");
                            txtRequest4.AppendText(cmbTestGroup4.Text);
                        }
                    }
                    else
                    {
                        if (!cmbTestName4.Text.Equals("-Select One-") && !txtRequest4.Text.Contains(cmbTestName4.Text))
                        {
                            if (txtRequest4.Text.Length > 0)
                                txtRequest4.AppendText(" ; ");
                            txtRequest4.AppendText(cmbTestName4.Text);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Title-cases the left box: txtRequest4 when it is the sender, txtRemarks4 for any other
        /// sender; for example "CBC test" becomes "cbc test" and then "Cbc Test".
        /// </summary>
        private void txtRemarks1_Leave(object sender, EventArgs e)
        {
            try
            {
                TextInfo ti = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                if (sender == txtRequest4)
                {
                    txtRequest4.Text = ti.ToTitleCase(ti.ToLower(txtRequest4.Text));
                }
                else
                {
                    txtRemarks4.Text = ti.ToTitleCase(ti.ToLower(txtRemarks4.Text));
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces the visit's service requests in one transaction: delete all for this doctor,
        /// patient and date, re-insert from the LAB, radiology, procedure, other-test and surgery
        /// boxes, then optionally book a referral token with its consult entry, fee demand and
        /// DOCTOR request. resultCode counts written sections, and nothing is kept unless it is
        /// above zero.
        /// </summary>
        private void btnAddRequest4_Click(object sender, EventArgs e)
        {
            string patientId = txtPatientNo4.Tag.ToString();
            string doctorId = "0";
            string patientType = lblDetails4.Tag.ToString(), tockenNo = "";
            string tokenId = "";
            int resultCode = 0;
            string tockenId1 = "0";
            string name = "", gender = "";
            string dateId;
            string[] pentry = null;

            // Time Entry Validation
            dateId = CModule.dateTimeId();
            // A "0" from CModule.dateTimeId stops the save before any database work; the same id
            // is written later as the consult entry's date id.
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Validation for Reference But No Request
            if (!cmbDoctor45.Text.Equals("-Select One-") && txtRequest45.Text.Length < 3)
                if (MessageBox.Show("Ref to Consultation given, but Request Missing!, Continue?",
                    "Request Missing!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            // The next token number is read before the transaction opens; any failure is swallowed
            // and leaves tockenNo empty.
            try
            {
                // SelectedItem is cast to DataItem, so cmbDoctor45 must hold DataItem entries
                // whenever a doctor is chosen.
                if (!cmbDoctor45.Text.Equals("-Select One-"))
                {
                    DataItem di = (DataItem)cmbDoctor45.SelectedItem;
                    tockenId1 = di.idField.ToString();
                }
                // With no referral doctor chosen, tockenId1 stays "0" and no token number is
                // fetched.
                if (!tockenId1.Equals("0"))
                {
                    cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate45.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = tockenId1;
                    tockenNo = cmdR.ExecuteScalar().ToString();
                }
            }
            catch (Exception)
            {

            }

            //transactioon
            SqlTransaction trans = DbModule.con.BeginTransaction();
            // Every cmdW write below joins this transaction, so the delete and all inserts commit
            // or roll back together.
            cmdW.Transaction = trans;

            try
            {
                // Same Tag layout as in the search: field 2 is the current doctor, fields 3 and 4
                // name and gender; without "inner", doctorId stays "0".
                if (this.Tag.ToString().Contains("inner"))
                {
                    pentry = this.Tag.ToString().Split(Convert.ToChar(":"));
                    doctorId = pentry[2];
                    name = pentry[3];
                    gender = pentry[4];
                }

                // delete existing request and insert fresh
                cmdW.CommandText = "delete_serviceRequest";
                // The delete runs before any check that something will be inserted; if no section
                // qualifies, the rollback below restores the deleted requests.
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                cmdW.ExecuteNonQuery();
                // ADD NEW REQUEST
                cmdW.CommandText = "add_serviceRequest";
                // The parameters are later set by position: 0 requestId, 4 type, 5 request1, 6
                // request2, 7 remarks, 9 emergency. One collection is reused by each section, so a
                // value set by an earlier section carries into later ones unless overwritten.
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                cmdW.Parameters.Add("@pType", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pRequest1", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pRequest2", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pExtraId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEmergency", SqlDbType.Char).Value = "N";
                cmdW.Parameters.Add("@pProposedDate", SqlDbType.SmallDateTime);

                // A disabled lab box is a closed request and is skipped; otherwise it is written
                // when it already has a request id or at least three characters of request text.
                if (gpbLab4.Enabled)
                {
                    if (!gpbLab4.Tag.ToString().Equals("0") || txtRequest4.Text.Length > 2)
                    {
                        // Each ";"-separated item becomes its own row with the same type, remarks
                        // and date; for example "Cbc ; Esr" inserts "Cbc" and "Esr" as two rows.
                        pentry = txtRequest4.Text.Split(Convert.ToChar(";"));

                        // A non-zero Tag carries the loaded requestId into every item's row; a "0"
                        // Tag passes 0 as the request id.
                        cmdW.Parameters[0].Value = gpbLab4.Tag.ToString();
                        cmdW.Parameters[4].Value = "LAB";
                        cmdW.Parameters[7].Value = txtRemarks4.Text.Equals("") ? "NA"
                            : txtRemarks4.Text;
                        cmdW.Parameters[rk].Value = dtpLabDate4.Value.ToLongDateString();

                        for (int i = 0; i < pentry.Length; i++)
                        {
                            cmdW.Parameters[5].Value = pentry[i].Trim();
                            cmdW.ExecuteNonQuery();
                        }
                        // The lab section counts once toward resultCode however many items it
                        // inserted.
                        resultCode++;
                    }
                }
                // A radiology request needs both a service and a sub-service chosen, or an id
                // already loaded from the search.
                if ((!cmbService42.Text.Equals("-Select One-") && !cmbSubService42.Text.Equals("-Select One-"))
                    || !gpbSvc42.Tag.ToString().Equals("0"))
                {
                    if (gpbSvc42.Enabled)
                    {
                        // Remarks alone qualify only when longer than two characters and not the
                        // word "REMARKS" in any case.
                        if (!gpbSvc42.Tag.ToString().Equals("0") || txtRequest42.Text.Length > 2
                            || (txtRemarks42.Text.Length > 2 && !txtRemarks42.Text.ToUpper().Equals("REMARKS")))
                        {
                            cmdW.Parameters[0].Value = gpbSvc42.Tag.ToString();
                            // The type written is the group box's caption, not the service combo's
                            // text.
                            cmdW.Parameters[4].Value = gpbSvc42.Text;
                            cmdW.Parameters[5].Value = txtRequest42.Text.Equals("") ? "NA" : txtRequest42.Text;
                            cmdW.Parameters[7].Value = txtRemarks42.Text.Equals("") ? "NA" : txtRemarks42.Text;
                            cmdW.Parameters[rk].Value = dtpSvcDate42.Value.ToLongDateString();
                            cmdW.ExecuteNonQuery();
                            resultCode++;
                        }
                    }
                }
                // Same rules as the radiology section, applied to the procedure box.
                if ((!cmbService43.Text.Equals("-Select One-") && !cmbSubService43.Text.Equals("-Select One-"))
                    || !gpbSvc43.Tag.ToString().Equals("0"))
                {
                    if (gpbSvc43.Enabled)
                    {
                        if (!gpbSvc43.Tag.Equals("0") || txtRequest43.Text.Length > 2
                           || (txtRemarks43.Text.Length > 2 && !txtRemarks43.Text.ToUpper().Equals("REMARKS")))
                        {
                            cmdW.Parameters[0].Value = gpbSvc43.Tag.ToString();
                            cmdW.Parameters[4].Value = gpbSvc43.Text;
                            cmdW.Parameters[5].Value = txtRequest43.Text.Equals("") ? "NA" : txtRequest43.Text;
                            cmdW.Parameters[7].Value = txtRemarks43.Text.Equals("") ? "NA" : txtRemarks43.Text;
                            cmdW.Parameters[rk].Value = dtpSvcDate43.Value.ToLongDateString();
                            cmdW.ExecuteNonQuery();
                            resultCode++;
                        }
                    }
                }
                // Same rules again for the other-tests box.
                if ((!cmbService44.Text.Equals("-Select One-") && !cmbSubService44.Text.Equals("-Select One-"))
                   || !gpbSvc44.Tag.ToString().Equals("0"))
                {
                    if (gpbSvc44.Enabled)
                    {
                        if (!gpbSvc44.Tag.ToString().Equals("0") || txtRequest44.Text.Length > 2
                           || (txtRemarks44.Text.Length > 2 && !txtRemarks44.Text.ToUpper().Equals("REMARKS")))
                        {
                            cmdW.Parameters[0].Value = gpbSvc44.Tag.ToString();
                            cmdW.Parameters[4].Value = gpbSvc44.Text;
                            cmdW.Parameters[5].Value = txtRequest44.Text.Equals("") ? "NA" : txtRequest44.Text;
                            cmdW.Parameters[7].Value = txtRemarks44.Text.Equals("") ? "NA" : txtRemarks44.Text;
                            cmdW.Parameters[rk].Value = dtpSvcDate44.Value.ToLongDateString();
                            cmdW.ExecuteNonQuery();
                            resultCode++;
                        }
                    }
                }
                // Surgery is the only section that sets request2 (the sub-service) and the
                // emergency flag, and it always writes type "SURGERY".
                if (gpb46.Enabled)
                {
                    if (!gpb46.Tag.ToString().Equals("0") ||
                        (!cmbService46.Text.Equals("-Select One-") && !cmbService46.Text.Equals("")))
                    {
                        cmdW.Parameters[0].Value = gpb46.Tag.ToString();
                        cmdW.Parameters[4].Value = "SURGERY";
                        cmdW.Parameters[5].Value = cmbService46.Text.Equals("") ? "NA" : cmbService46.Text;
                        cmdW.Parameters[6].Value = cmbSubService46.Text.Equals("") ? "NA" : cmbSubService46.Text;
                        cmdW.Parameters[7].Value = txtRemarks46.Text.Equals("") ? "NA" : txtRemarks46.Text;
                        cmdW.Parameters[9].Value = chkEmergency46.Checked ? "Y" : "N";
                        cmdW.Parameters[rk].Value = dtpDate46.Value.ToLongDateString();
                        cmdW.ExecuteNonQuery();
                        resultCode++;
                    }
                }
                // The referral section runs last because it clears cmdW's parameters and switches
                // between several stored procedures.
                if (gpbRef45.Enabled)
                {
                    // Written when a referral id is already loaded or more than two characters of
                    // referral text are typed; tockenId1 is the referred-to doctor and doctorId
                    // the referring one.
                    if (!gpbRef45.Tag.ToString().Equals("0") || txtRequest45.Text.Length > 2)
                    {
                        // insert in consultRegister

                        int feeStatus = getFeeStatus();
                        cmdW.CommandText = "add_edit_tockenRegister";
                        cmdW.Parameters.Clear();
                        // add_edit_tockenRegister returns the token id through ExecuteScalar; that
                        // id links the consult entry, the fee demand and the DOCTOR request
                        // written below.
                        cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = gpbRef45.Tag.ToString();
                        cmdW.Parameters.Add("@pTockenNo", SqlDbType.SmallInt).Value = tockenNo;
                        cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate45.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pSession", SqlDbType.VarChar).Value = "GENERAL";
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = tockenId1;
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                        cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = feeStatus;
                        cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                        // Keeps the first five characters of the time of day, giving hh:mm.
                        cmdW.Parameters.Add("@pBookingTime", SqlDbType.VarChar).Value = DateTime.Now.TimeOfDay.ToString().Substring(0, 5);
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pRefDoctorId", SqlDbType.SmallInt).Value = doctorId;
                        cmdW.Parameters.Add("@pOnline", SqlDbType.Char).Value = "N";
                        tokenId = cmdW.ExecuteScalar().ToString();

                        // Appended to the referral text in the consult remarks, using the name and
                        // gender from Tag fields 3 and 4.
                        string patientHistory = " - " + name + ", " + gender;

                        cmdW.CommandText = "add_consultRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = tockenId1;
                        cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = tokenId;
                        cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpDate45.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pComplaint0", SqlDbType.VarChar).Value = "NA";
                        cmdW.Parameters.Add("@pComplaint", SqlDbType.VarChar).Value = "NA";
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value =
                            (txtRequest45.Text.Equals("") ? "NA" : txtRequest45.Text) + patientHistory;
                        cmdW.Parameters.Add("@pPatientType", SqlDbType.Char).Value = patientType;
                        cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = doctorId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                        cmdW.ExecuteNonQuery();


                        // tramsfer money to DemandRegister
                        if (feeStatus == (int)cFeeStatus.BILLED || feeStatus == (int)cFeeStatus.REVISITED)
                        {
                            // The fee amount is the part after the first ":" in the text before
                            // the first ","; for example "Fee:300, paid" gives "300", and an empty
                            // amount is sent as "0".
                            pentry = lblFeeMsg45.Text.Split(Convert.ToChar(","));
                            pentry = pentry[0].Split(Convert.ToChar(":"));

                            cmdW.CommandText = "add_edit_delete_demandRegister";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = pentry[1].Equals("") ? "0" : pentry[1];
                            cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Consltn: " + name + " Token#: " + tockenNo;
                            cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.consultFee;
                            cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = tokenId;
                            cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                            cmdW.ExecuteNonQuery();
                        }

                        // CONSULT ENTRY
                        cmdW.CommandText = "add_edit_serviceRequest";
                        // The DOCTOR request stores the referred doctor in request2 and the new
                        // token id in extraId, which ties the request to the token.
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pRequestId", SqlDbType.Int).Value = gpbRef45.Tag.ToString();
                        cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate4.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pType", SqlDbType.VarChar).Value = "DOCTOR";
                        cmdW.Parameters.Add("@pRequest1", SqlDbType.VarChar).Value = txtRequest45.Text.Equals("") ? "NA" : txtRequest45.Text;
                        cmdW.Parameters.Add("@pRequest2", SqlDbType.VarChar).Value = tockenId1;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "Ref by: " + name;
                        cmdW.Parameters.Add("@pExtraId", SqlDbType.Int).Value = tokenId;
                        cmdW.ExecuteNonQuery();

                        resultCode++;
                    }
                }

                // COMMIT
                if (resultCode > 0)
                {
                    // The success message reports the number of sections written, not the number
                    // of rows, since the lab section counts once.
                    trans.Commit();
                    MessageBox.Show(resultCode.ToString() + " Request[s] Generated/Modified..", "[Service Request]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mainPageSaved = false;
                    clearControl(false, true);
                }
                else
                {
                    // With no qualifying section the rollback also undoes the earlier delete, so
                    // the stored requests stay unchanged.
                    trans.Rollback();
                    MessageBox.Show("No Valid Request given..", "[Service Request]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                // Any failure rolls back everything written so far, including the delete and any
                // token or consult rows.
                trans.Rollback();
                // Duplicates are recognised by the constraint names found in the exception text;
                // other errors show the raw exception message.
                if (ex.ToString().Contains("Same_Date_Doctor_Duplicate_Token"))
                {
                    MessageBox.Show("Duplicate Token#: " + tockenNo,
                        gpbRef45.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (ex.ToString().Contains("patient_entry"))
                {
                    MessageBox.Show("Duplicate Booking for Patient#: " + txtPatientNo4.Text.Trim() + " for " + dtpDate45.Text,
                        "Duplicate  Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        #endregion
    }

}
