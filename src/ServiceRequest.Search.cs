/*
 * Drives the search side of the service-request form. It loads the duty doctors for a date and
 * session, looks a patient up by number, fills the request grid and the parent window's toolstrip,
 * fills the test and procedure lists, loads a clicked grid row back into the matching entry panel,
 * and resets the parent window on close. The handlers share the searchActive flag, which is raised
 * while combos are changed from code so their SelectedIndexChanged handlers do not cascade. They
 * also share one command, cmdR, whose CommandText and Parameters are replaced before each query,
 * so each reader must be closed before the next call. Every handler swallows its exceptions, so a
 * failed step just leaves the controls as far as they got.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class ServiceRequest : Form
    {
        /// <summary>
        /// Loads one grid row back into the entry panel for its request type, then switches to tab
        /// 1 with Edit and Remove enabled and Add disabled. Only data rows whose column 6 reads
        /// "N/N" are loaded. Column 2 picks the panel. Columns 3, 5, 7 and 8 give the request text,
        /// test date, remarks and row id (headers "Test Name", "Test Date", "Remarks" and the
        /// hidden column set in btnSearch_Click). A cell holding "NA" is shown as empty.
        /// searchActive stays true throughout, so changing cmbDoctor.Text and the service combos
        /// here does not reload lists.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            String serialList = "", serviceType = "";
            searchActive = true;
            DataGridViewRow dgr = null;
            String idField;
            try
            {
                // If no doctor is selected, drId is null and reading idField throws. The outer
                // catch then skips the whole row load.
                DataItem drId = (DataItem)cmbDoctor.SelectedItem;
                idField = drId.idField.ToString();

                // RowIndex -1 is the header. The last grid row is excluded as well, matching the
                // numbering loop in btnSearch_Click.
                if (e.RowIndex >= 0 && e.RowIndex < (g2.RowCount - 1))
                {
                    dgr = g2.CurrentRow;

                    if (dgr.Cells[6].Value.ToString().Equals("N/N"))
                    {
                        try
                        {
                            clearControls(true, true);
                            serialList = "";

                            serviceType = dgr.Cells[2].Value.ToString();
                            // clickedId comes from hidden column 8. A non-integer there throws
                            // into the inner catch after clearControls has already run, and
                            // nothing is filled.
                            clickedId = int.Parse(dgr.Cells[8].Value.ToString());

                            if(serviceType.Equals("LAB"))
                            {
                                // LAB text is held in serialList instead of being written
                                // directly, so the merge below can append it to any text already
                                // in txtRequest1.
                                serialList = dgr.Cells[3].Value.ToString().Equals("NA") ? "" : dgr.Cells[3].Value.ToString();
                                
                                cmbDoctor.Text = dgr.Cells[1].Value.ToString();
                                txtRemarks1.Text = dgr.Cells[7].Value.ToString().Equals("NA") ? "" : dgr.Cells[7].Value.ToString();
                                // The panel's Tag keeps the row id as a string alongside
                                // clickedId.
                                this.gpbLab.Tag = dgr.Cells[8].Value.ToString();
                                dtpLabDate.Text = dgr.Cells[5].Value.ToString();
                                this.gpbLab.Enabled = dgr.Cells[6].Value.ToString().Equals("Y") ? false : true;                            
                            }
                            else if(serviceType.Equals("RADIOLOGY"))
                            {
                                cmbService2.Text = serviceType;
                                this.txtRequest2.Text = dgr.Cells[3].Value.ToString().Equals("NA") ? "" : dgr.Cells[3].Value.ToString();
                                this.txtRemarks2.Text = dgr.Cells[7].Value.ToString().Equals("NA") ? "" : dgr.Cells[7].Value.ToString();
                                gpb2.Tag = dgr.Cells[8].Value.ToString();
                                dtpRadioDate.Text = dgr.Cells[5].Value.ToString();
                                cmbService2.Enabled = dgr.Cells[6].Value.ToString().Equals("Y") ? false : true;                            
                            }
                            else if(serviceType.Equals("MINOR PROCEDURES"))
                            {
                                cmbService3.Text = serviceType;
                                this.txtRequest3.Text = dgr.Cells[3].Value.ToString().Equals("NA") ? "" : dgr.Cells[3].Value.ToString();
                                this.txtRemarks3.Text = dgr.Cells[7].Value.ToString().Equals("NA") ? "" : dgr.Cells[7].Value.ToString();
                                gpb3.Tag = dgr.Cells[8].Value.ToString();
                                dtpMinorDate.Text = dgr.Cells[5].Value.ToString();
                                cmbService3.Enabled = dgr.Cells[6].Value.ToString().Equals("Y") ? false : true;                            
                            }
                            else if(serviceType.Equals("OTHER TESTS"))
                            {
                                cmbService4.Text = serviceType;
                                this.txtRequest4.Text = dgr.Cells[3].Value.ToString().Equals("NA") ? "" : dgr.Cells[3].Value.ToString();
                                this.txtRemarks4.Text = dgr.Cells[7].Value.ToString().Equals("NA") ? "" : dgr.Cells[7].Value.ToString();
                                gpb4.Tag = dgr.Cells[8].Value.ToString();
                                dtpOtherDate.Text = dgr.Cells[5].Value.ToString();
                                cmbService4.Enabled = dgr.Cells[6].Value.ToString().Equals("Y") ? false : true;                            
                            }
                            else if(serviceType.Equals("DOCTOR"))
                            {
                                this.txtRequest6.Text = dgr.Cells[3].Value.ToString().Equals("NA") ? "" : dgr.Cells[3].Value.ToString();
                                // Both arms of this conditional give false, so the doctor panel is
                                // disabled for every DOCTOR row that reaches here.
                                gpb6.Enabled = dgr.Cells[6].Value.ToString().Equals("Y") ? false : false;                            
                            }
                            

                            // Joins with a bare ";". For example, existing text "Cbc" plus a cell
                            // "Esr" gives "Cbc;Esr", while cmbTestGroup_SelectedIndexChanged joins
                            // with " ; ".
                            if (!serialList.Equals(""))
                            {
                                if (txtRequest1.Text.Equals(""))
                                {
                                    txtRequest1.Text = serialList;
                                }
                                else txtRequest1.Text = txtRequest1.Text + ";" + serialList;
                            }
                            tab.SelectedIndex = 1;
                            btnAddRequest.Enabled = false;
                            btnEdit.Enabled = true;
                            btnRemove.Enabled = true;
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // Runs after both swallowing catches, so the flag is lowered even when loading fails
            // and the other handlers are not left muted.
            searchActive = false;
        }
        /// <summary>
        /// Rebuilds the doctor list when the session changes, preselects the doctor tied to the
        /// login user, then reruns the patient search. It does nothing while searchActive is set,
        /// which also stops it re-entering itself through btnSearch_Click.
        /// </summary>
        private void cmbSession_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;

            String dname = "";
            if (!searchActive)
            {
                try
                {
                    cmbDoctor.Items.Clear();
                    cmdR.CommandText = "select_dutyDoctors_all";
                    cmdR.Parameters.Clear();
                    // The date goes in as a long-date string, so only the day part of dtpDate is
                    // used.
                    cmdR.Parameters.Add("@pDutyDate",SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pSession",SqlDbType.VarChar).Value = cmbSession.Text;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbDoctor.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()), dr["employee"].ToString()));
                    }
                    // Closed before cmdR is reused for the permission query below.
                    dr.Close();
                    // The placeholder is added last with id 0, so it sits at the end of the list
                    // rather than the top.
                    cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));

                    // Raised so that setting cmbDoctor below does not fire
                    // cmbDoctor_SelectedIndexChanged and reload the category lists mid-way.
                    searchActive = true;

                    cmdR.CommandText = "check_permission_on_userId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULTING ROOM";
                    cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    // The scalar is split on ';' and its second part, trimmed, is the doctor name
                    // to select. For example, "Y;Dr Roy " selects the entry whose dataField is "Dr
                    // Roy". A null scalar throws here and drops into the catch, skipping the
                    // search.
                    String[] str = cmdR.ExecuteScalar().ToString().Split(';');
                    if (str.Length > 1)
                    {
                        for (int i = 0; i < cmbDoctor.Items.Count; i++)
                        {
                            DataItem di = (DataItem)cmbDoctor.Items[i];
                            dname = di.dataField;
                            // Compared with the item's dataField exactly, case included. If no
                            // entry matches, the selection is left unchanged.
                            if (dname.Equals(str[1].Trim()))
                            {
                                cmbDoctor.Text = str[1].Trim();
                                cmbDoctor.SelectedItem = di;
                                break;
                            }
                        }
                    }
                    searchActive = false;
                    // Called with this handler's sender, so the check at the end of
                    // btnSearch_Click does not switch tabs.
                    btnSearch_Click(sender, e);
                }
                catch (Exception ex)
                {
                    // Lowers the flag on failure. Otherwise every guarded handler would stay
                    // silent after one bad query.
                    searchActive = false;
                }
            }
        }
        /// <summary>
        /// Reloads the procedure and test lists for the newly chosen doctor unless the selection is
        /// being made from code.
        /// </summary>
        private void cmbDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!searchActive)
                {
                     // The doctor combo is passed as sender, so the checkbox-sync branches and the
                     // cmbService2 call in cmbCategory_SelectedIndexChanged are skipped.
                     cmbCategory_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Does nothing when the patient number is blank. Otherwise it reads the patient row and,
        /// when one is found, loads that patient's requests for dtpDate into the grid. It then
        /// shows the outstanding balance and last visit date. patientId keeps the string "0" when
        /// no row comes back, and every later step depends on it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            String patientId = "0", roomStr = "", refStr = "", cbal;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dgr = null;
            if (!txtPatientNo.Text.Trim().Equals(""))
            {    
                try
                {
                    cmdR.CommandText = "select_patientDetails_on_patientNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
                    SqlDataReader dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        patientId = dr["patientId"].ToString();
                        lblPatient8.Text = dr["patient"].ToString() + " [" + dr["sex"].ToString() + " " + dr["age"].ToString() + "] " + dr["fstatus"].ToString();
		                refStr = dr["fstatus"].ToString();

                        // A Tag containing "inner" marks the form as hosted without the parent
                        // toolstrip, so all toolstrip writes are skipped. The status set here has
                        // an empty roomStr and is rewritten after the room lookup.
                        if (!this.Tag.ToString().ToLower().Contains("inner"))
                        {
                            ((MainForm)ParentForm).toolStrip1.Items[0].Text = "[" + txtPatientNo.Text.Trim() + "]  " + this.patientNoCaption;
                            ((MainForm)ParentForm).toolStrip1.Items[2].Text = "Name";
                            ((MainForm)ParentForm).toolStrip1.Items[5].Text = "Sex";
                            ((MainForm)ParentForm).toolStrip1.Items[7].Text = "Age";
                            ((MainForm)ParentForm).toolStrip1.Items[9].Text = "Wt";
                            ((MainForm)ParentForm).toolStrip1.Items[12].Text = "Ph";
                            ((MainForm)ParentForm).toolStrip1.Items[14].Text = "Time";
                            ((MainForm)ParentForm).toolStrip1.Items["tspNo"].Text = txtPatientNo.Text;
                            ((MainForm)ParentForm).toolStrip1.Items["tspName"].Text = dr["patient"].ToString();
                            ((MainForm)ParentForm).toolStrip1.Items["tspGender"].Text = dr["sex"].ToString();
		                    ((MainForm)ParentForm).toolStrip1.Items["tspAge"].Text = dr["age"].ToString();
		                    ((MainForm)ParentForm).toolStrip1.Items["tspStatus"].Text = "[" + dr["fstatus"].ToString() + " " + roomStr + "]";

                        }
                    }
                    // Closed before cmdR is reused, since the following queries run on the same
                    // command.
                    dr.Close();
                    if (!patientId.Equals("0"))
                    {
                        try
                        {
                            // The room query runs only when the patient's status text contains
                            // "Admitted" (case-sensitive). Otherwise roomStr stays empty.
                            if (refStr.Contains("Admitted"))
                            {
                                cmdR.CommandText = "select_current_roomdetails_on_patientId_for_status";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = int.Parse(patientId);
                                // The leading space keeps the room apart from the status. For
                                // example, "Admitted" and "Ward 2" show as "[Admitted Ward 2]".
                                roomStr = " " + cmdR.ExecuteScalar().ToString();
                            }

                            if (!this.Tag.ToString().ToLower().Contains("inner"))
                            {
                                ((MainForm)ParentForm).toolStrip1.Items["tspStatus"].Text = "[" + refStr + roomStr + "]";
                                // When showAddressInDrPage is set, toolstrip item 12 is relabelled
                                // from "Ph" to "Adrs:" and item 13 takes the address in place of
                                // the phone.
                                if (this.showAddressInDrPage)
		                        {
                                    ((MainForm)ParentForm).toolStrip1.Items[12].Text = "Adrs:";
			                        cmdR.CommandText = "get_patient_address_details_on_patientId";
			                        cmdR.Parameters.Clear();
			                        cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = int.Parse(patientId);
                                    ((MainForm)ParentForm).toolStrip1.Items[13].Text = cmdR.ExecuteScalar().ToString();
		                        }
                            }
                            cmdR.CommandText = "select_serviceRequest_details_all_for_serviceRequest_page_on_patientId";
                            cmdR.Parameters.Clear();
		                    // Both date parameters get the same day, so only requests for the
		                    // single date in dtpDate are listed.
		                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;

                            da.SelectCommand = cmdR;
                            da.Fill(ds);
                            // Binding the new table replaces the grid's columns. The headers,
                            // widths and hidden column below must therefore be set after every
                            // fill.
                            this.g2.DataSource = ds.Tables[0];
                            // Overwrites column 0 with a 1-based row number, stopping before the
                            // last grid row.
                            for (int i = 0; i < (g2.RowCount - 1); i++)
                            {
                                dgr = g2.Rows[i];
                                dgr.Cells[0].Value = (i + 1).ToString();                                
                            }
                            // Each width is a percentage of the grid width, rounded to a whole
                            // number by Convert.ToInt16. For example, an 805-pixel grid gives
                            // column 0 a width of 40.25, which becomes 40, and column 1 a width of
                            // 161.
                            float wid = g2.Width;
                            g2.Columns[0].Width = (int)System.Convert.ToInt16(((wid * 5) / 100));
                            g2.Columns[1].HeaderText = "Ref/Doctor";
                            g2.Columns[1].Width = (int)System.Convert.ToInt16(((wid * 20) / 100));
                            g2.Columns[2].HeaderText = "Req/Type";
                            g2.Columns[2].Width = (int)System.Convert.ToInt16(((wid * 10) / 100));
                            g2.Columns[3].HeaderText = "Test Name";
                            g2.Columns[3].Width = (int)System.Convert.ToInt16(((wid * 20) / 100));
                            g2.Columns[4].HeaderText = "Req. Date";
                            g2.Columns[4].Width = (int)System.Convert.ToInt16(((wid * 13) / 100));
                            g2.Columns[5].HeaderText = "Test Date";
                            g2.Columns[5].Width = (int)System.Convert.ToInt16(((wid * 13) / 100));
                            g2.Columns[6].HeaderText = "Closed /OP";
                            g2.Columns[6].Width = (int)System.Convert.ToInt16(((wid * 8) / 100));
                            g2.Columns[7].HeaderText = "Remarks";
                            g2.Columns[7].Width = (int)System.Convert.ToInt16(((wid * 17) / 100));
			                // Column 8 holds the row id that g2_CellClick reads. It is hidden but
			                // still readable from the cells.
			                g2.Columns[8].Visible = false;
			                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			                g2.Columns[6].DefaultCellStyle.Alignment= DataGridViewContentAlignment.MiddleCenter;

                        }
                        catch (Exception ex)
                        {
                        }

			            // Sits outside the inner try, so a failure here skips the last-visit label
			            // but not the grid. The cut-off is the system date plus one day, so
			            // today's entries are counted in the balance.
			            cmdR.CommandText = "get_demand_Collection_balane_on_givenDate";
			            cmdR.Parameters.Clear();
			            cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = int.Parse(patientId);
			            cmdR.Parameters.Add("@pCutOffDate",SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
			            cbal = string.Format(fmtStr,float.Parse(cmdR.ExecuteScalar().ToString()));


			            cmdR.CommandText = "get_last_visit_date_before_today";
			            // Only CommandText and the date change, so the existing @pPatientId and
			            // @pCutOffDate parameters are reused. Parameters[1] is the cut-off, now
			            // set to the system date itself.
			            cmdR.Parameters[1].Value = CModule.systemDate.ToLongDateString();
			            // Produces text such as "[O/b:" + cbal + "/-  L/v:" + last visit + "]".
			            // The balance is first formatted with fmtStr.
			            this.lblLastVisit.Text = "[O/b:" + cbal + "/-  L/v:" + cmdR.ExecuteScalar().ToString() + "]";

                        
                        // Only the dedicated search button jumps to tab 1. Searches triggered by a
                        // session change leave the tab as it is.
                        if (sender == this.btnSearchPatientNo)
                        {
                            tab.SelectedIndex = 1;
                        }
                    }

                }
                catch (Exception ex)
                {
                }

            }
        }
        /// <summary>
        /// Asks for confirmation when mainPageSaved is false, and answering No returns without
        /// closing. It then clears the listed toolstrip items, restores the parent's tree view,
        /// status colours and caption, and frees this form's slot in CModule.displayorder. Close
        /// runs even if those steps throw.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.mainPageSaved)
                {
                    if (MessageBox.Show("Main Page not Recorded, but Service Request Page Recorded.  Continue to Close?", "Main Page!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }

                for (int i = 0; i < ((MainForm)ParentForm).toolStrip1.Items.Count; i++)
                {
		            // Clears items 0–3, 5–10, 12 and 13. Item 4, item 11 and anything from 14
		            // onward keep their text.
		            if( i == 0 || i == 1 || i == 2 || i == 3 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10 || i == 12 || i == 13)
                    {
                        ((MainForm)ParentForm).toolStrip1.Items[i].Text = "";
                    }
                }

                ((MainForm)ParentForm).tvw.Visible = true;
                ((MainForm)ParentForm).statusStrip.Items[1].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[3].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[6].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[8].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[10].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[13].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[15].BackColor = Color.Gainsboro;
                ((MainForm)ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception ex)
            {

            }
            try
            {
                // The Tag's second ';'-separated part is read as a slot number. For example,
                // "outer;3" zeroes the first displayorder entry equal to 3. A Tag with no ';'
                // skips the loop, and a non-numeric part throws into the catch.
                String[] str= this.Tag.ToString().Split(';');
                for(int i = 0; i < CModule.displayorder.Length && str.Length > 1; i++)
                {
                    if(CModule.displayorder[i]== int.Parse(str[1]))
                    {
                        CModule.displayorder[i]=0;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {

            }

            this.Close();
        }
	    /// <summary>
	    /// Accepts only digits and backspace (char 8). Marking any other key as handled stops it
	    /// from reaching the text box.
	    /// </summary>
	    private void txtTockenNo_KeyPress(object sender, KeyPressEventArgs e)
        {            
            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != (char)(8)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Keeps the two "my entries" checkboxes in step. Unless searchActive is set, it then
        /// refills the procedure list and the lab-test lists, either by category or, when "my
        /// entries" is checked, by the selected doctor. Each list ends with a "-Select One-" item,
        /// which is also selected.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            String doctorId = "0";
            try
            {
                if (sender == chkMyEntries)
                {
                    chkMyEntries2.Checked = chkMyEntries.Checked ? true : false;
                }
                else if (sender == chkMyEntries2)
                {
                    chkMyEntries.Checked = chkMyEntries2.Checked ? true : false;
                }

                // Tested after the checkbox sync, so the two boxes stay matched even while list
                // reloads are suppressed.
                if (!searchActive)
                {
                    if (!chkMyEntries.Checked)
                    {
                        cmdR.CommandText = "select_surgeryTypes_on_category_specific";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSurgery", SqlDbType.VarChar).Value = "NA";
                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                    }
                    else
                    {
                        cmdR.CommandText = "select_surgeryTypes_on_doctor_specific";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSurgery", SqlDbType.VarChar).Value = "NA";
                        object selDoctor = cmbDoctor.SelectedItem;
                        if (selDoctor != null)
                        {
                            // The doctor filter uses the item's id. With no selection, doctorId
                            // stays "0".
                            doctorId = ((DataItem)selDoctor).idField.ToString();
                        }
                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    }
                    // Column 2 of each returned row supplies the procedure name.
                    dr = cmdR.ExecuteReader();
                    this.cmbService5.Items.Clear();
                    while (dr.Read())
                    {
                        cmbService5.Items.Add(dr[2].ToString());
                    }
                    dr.Close();
                    cmbService5.Items.Add("-Select One-");
                    cmbService5.Text = "-Select One-";

                    if (!chkMyEntries.Checked)
                    {
                        cmdR.CommandText = "select_labtest_on_category";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                        cmdR.Parameters.Add("@pStartWith", SqlDbType.VarChar).Value = "";
                    }
                    else
                    {
                        cmdR.CommandText = "select_labtest_on_doctor";
                        cmdR.Parameters.Clear();
                        // The lab-test filter uses the doctor's display text, not the id used for
                        // procedures above.
                        cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                        cmdR.Parameters.Add("@pStartWith", SqlDbType.VarChar).Value = "";
                    }
                    dr = cmdR.ExecuteReader();
                    this.cmbTestName.Items.Clear();
                    this.chkSingleTest.Items.Clear();
                    while (dr.Read())
                    {
                        // Only rows whose column 3 is "Y" are added, and each one goes into both
                        // cmbTestName and the chkSingleTest list.
                        if (dr[3].ToString().Equals("Y"))
                        {
                            cmbTestName.Items.Add(dr[2].ToString());
                            chkSingleTest.Items.Add(dr[2].ToString());
                        }
                    }
                    dr.Close();
                    cmbTestName.Items.Add("-Select One-");
                    cmbTestName.Text = "-Select One-";

                    if (sender == chkMyEntries)
                    {
                        // Only a click on the first checkbox refreshes the cmbService2 side as
                        // well.
                        cmbService2_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Appends the chosen test group or test name to txtRequest1, joined with " ; ", unless it
        /// is the placeholder or the text already contains it. The check is a case-sensitive
        /// substring test, so "Blood Sugar" is skipped when "Blood Sugar Fasting" is present.
        /// </summary>
        private void cmbTestGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!searchActive)
            {
                try
                {
                    // Any sender other than cmbTestGroup is treated as the test-name combo.
                    if (sender == cmbTestGroup)
                    {
                        if (!cmbTestGroup.Text.Equals("-Select One-"))
                        {
                            if (!txtRequest1.Text.Contains(cmbTestGroup.Text))
                            {
                                if (txtRequest1.Text.Length > 0)
                                {
                                    txtRequest1.AppendText(" ; ");
                                }
                                txtRequest1.AppendText(cmbTestGroup.Text);
                            }
                        }
                    }
                    else
                    {
                        if (!cmbTestName.Text.Equals("-Select One-"))
                        {
                            if (!txtRequest1.Text.Contains(cmbTestName.Text))
                            {                                
                                if (txtRequest1.Text.Length > 0)
                                {
                                    txtRequest1.AppendText(" ; ");
                                }
                                txtRequest1.AppendText(cmbTestName.Text);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Rewrites txtRequest1 in title case when it raised the event. For any other sender it
        /// rewrites txtRemarks1.
        /// </summary>
        private void txtRemarks1_Leave(object sender, EventArgs e)
        {
            try
            {
                System.Globalization.TextInfo tifo = null;
                // en-US casing with user overrides turned off, so the result does not depend on
                // the machine's regional settings.
                tifo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                if (sender == this.txtRequest1)
                {
                    // Lowercasing first matters because ToTitleCase leaves all-caps words alone.
                    // "BLOOD SUGAR" becomes "Blood Sugar" only after this step.
                    txtRequest1.Text = tifo.ToTitleCase(tifo.ToLower(txtRequest1.Text));
                }
                else
                {
                    txtRemarks1.Text = tifo.ToTitleCase(tifo.ToLower(txtRemarks1.Text));
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
