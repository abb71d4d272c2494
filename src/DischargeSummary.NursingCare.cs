/*
 * Drives the nursing-care and discharge-summary pages of the DischargeSummary form. A search loads
 * one patient by IP number or patient number into labels, the parent status bar, photo, discharge
 * register, consultation and instruction grids, doctor list and payment totals, and for
 * nursing-care forms it then calls loadNursingCare. That method fills the day's vital-sign grid
 * g21, drug-chart grid g22 and duty remarks. Clicking a grid row copies it into the entry boxes
 * and switches buttons to edit mode, and the clear handler switches them back. All reads share
 * cmdR and deletes use cmdW, so each step resets CommandText and Parameters and closes its reader
 * before the next command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Welsaren
{
	public partial class DischargeSummary : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs three stored procedures in a fixed order on the shared cmdR, all keyed by patient
		/// and the date string d: vital-sign rows into g21, drug-chart rows into g22, then the duty
		/// master row into the remarks boxes. d must parse as a DateTime. If it doesn't, the first
		/// Parse throws, the catch ends the method, and nothing is loaded.
		/// </summary>
		private void loadNursingCare(string patientId,string d,string employeeId) {
			try {
				// Captions show the date as dd-MM-yyyy followed by the weekday name. gpbCare3
				// copies gpbCare2's finished caption, so gpbCare2 must be set first.
				gpbCare2.Text = "["+System.DateTime.Parse(d).ToString("dd-MM-yyyy")+" "+
					System.DateTime.Parse(d).DayOfWeek +"]  "+lblPatientDetails.Text;
				gpbCare21.Text = "[DRUG CHART]  ["+System.DateTime.Parse(d).ToString("dd-MM-yyyy")+" "+
					System.DateTime.Parse(d).DayOfWeek +"]";
				gpbCare3.Text = "Duty Nursing Record/Remarks  "+ gpbCare2.Text;
				cmdR.CommandText = "select_nursingCareSub";
				cmdR.Parameters.Clear();
				// The string patientId is bound to an Int parameter and is converted when the
				// command executes.
				cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
				cmdR.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value = d;
				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = cmdR;
				DataSet ds = new DataSet();
				da.Fill(ds);
				g21.DataSource = ds.Tables[0];
				DataGridViewRow r = null;
				// Stops one short of RowCount, leaving the grid's last row untouched. The
				// cell-click handlers accept the same row range.
				for(int i=0;i<g21.RowCount-1;i++) {
					r=g21.Rows[i];
					r.Cells[sl7].Value =(i+1).ToString();
					// Numbers the rows from 1 and fills the display column ftc7 with the AM/PM
					// form of the stored 24-hour time in ft7. ft7 stays in the grid, hidden below,
					// because the delete and edit paths read the raw value from it.
					r.Cells[ftc7].Value = CModule.time24HrToAmPm(r.Cells[ft7].Value.ToString() );
				}
				// Column widths copy the widths of the matching entry boxes so each column sits
				// under its input field.
				g21.Columns[sl7].Width = txtSlNo.Width;
				g21.Columns[nc7].Visible = false;
				g21.Columns[ft7].Visible = false;
				g21.Columns[ftc7].Width = txtTime.Width;
				g21.Columns[tmp7].Width = txtTempr.Width;
				g21.Columns[ps7].Width = txtPulse.Width;
				g21.Columns[rsp7].Width = txtResp.Width;
				g21.Columns[bpL7].Width = txtBpL.Width;
				g21.Columns[bpH7].Width = txtBpL.Width;
				g21.Columns[sp1].Width = txtSpo2.Width;
				g21.Columns[sp2].Width = txtSpo2w.Width;
				g21.Columns[ex7].Width =txtExtra.Width;
				g21.Columns[ex17].Width =txtExtra2.Width;
				g21.Columns[rk7].Width = txtRemarks6.Width;
				// Same pattern for the drug chart: same patient and date, serial numbers and AM/PM
				// conversion into ftc8, hidden id and raw time columns.
				cmdR.CommandText = "select_nursingCareSub2";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
				cmdR.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value = d;
				SqlDataAdapter da2 = new SqlDataAdapter();
				da2.SelectCommand = cmdR;
				DataSet ds2 = new DataSet();
				da2.Fill(ds2);
				g22.DataSource = ds2.Tables[0];
				for(int i=0;i<g22.RowCount-1;i++) {
					r=g22.Rows[i];
					r.Cells[sl8].Value =(i+1).ToString();
					r.Cells[ftc8].Value = CModule.time24HrToAmPm(r.Cells[ft8].Value.ToString() );
				}
				g22.Columns[sl8].Width = txtSlNo2.Width;
				g22.Columns[mc8].Width =  txtMedicine.Width;
				g22.Columns[rk8].Width =  txtRemarks7.Width;
				g22.Columns[nc8].Visible = false;
				g22.Columns[ft8].Visible = false;
				g22.Columns[dg8].Width =  txtDose.Width;
				g22.Columns[rt8].Width =  cmbRoute.Width;
				g22.Columns[ftc8].Width =txtTime2.Width;
				// The master query also takes the employee id. If several rows come back, the last
				// one read fills the boxes. If none come back, the boxes keep whatever text they
				// already had.
				cmdR.CommandText = "select_nursingCareMaster";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
				cmdR.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value = d;
				cmdR.Parameters.Add("@pEmployeeId",SqlDbType.VarChar).Value = employeeId;
				SqlDataReader dr = null;
				dr = cmdR.ExecuteReader();
				while(dr.Read()) {
					txtRemarks2.Text= dr["remarks"].ToString();
					txtDutyCaption.Text = dr["dutyCaption"].ToString();
				}
				// An open SqlDataReader blocks further commands on its connection unless multiple
				// active result sets are enabled, so it is closed before cmdR is reused.
				dr.Close();
			}catch(Exception){
			}
			
		}


		/// <summary>
		/// Returns both entry panels to add mode. The time boxes get "0" rather than empty text,
		/// which is the value the Enter handlers look for before blanking the box.
		/// </summary>
		private void btnNursingCareClear_Click(object sender, System.EventArgs e) {
			try {
				txtSlNo.Text = "";
				txtTime.Text = "0";
				txtTempr.Text = "";
				txtPulse.Text = "";
				txtResp.Text = "";
				txtRemarks6.Text = "";
				txtBpL.Text = "";
				txtBpH.Text = "";
				txtSpo2.Text = "";
				txtSpo2w.Text = "";
				txtExtra.Text = "";
				txtExtra2.Text = "";
				txtSlNo2.Text = "";
				txtTime2.Text = "0";
				txtMedicine.Text = "";
				cmbRoute.Text = "-Select One-";
				txtDose.Text = "";
				txtRemarks7.Text = "";
				btnNursingCareAdd.Enabled = true;
				btnNursingCareEdit.Enabled = false;
				btnNursingCareRemove.Enabled = false;
			} catch(Exception){
			}
		}

		/// <summary>
		/// decision is true when any vital-sign box has text. decision2 stays true only when
		/// medicine, dose and a real route are all given. At least one must hold, and after two
		/// confirmations each true flag deletes its matching row. The grids are reloaded whether or
		/// not anything was deleted.
		/// </summary>
		private void btnRemoveNursingCare_Click(object sender, System.EventArgs e) {
			bool t = false;
			bool decision = false;
			bool decision2 = true;
			// Example: only txtPulse filled and txtMedicine empty gives decision true and
			// decision2 false, so only the vital-sign row is deleted.
			if(!txtTempr.Text.Equals("") || !txtPulse.Text.Equals("") || !txtResp.Text.Equals("") || !txtBpH.Text.Equals("") || !txtBpL.Text.Equals("") ||
				!txtSpo2.Text.Equals("") || !txtSpo2w.Text.Equals("")) {
				decision = true;
			}
			if(txtMedicine.Text.Equals("")  || txtDose.Text.Equals("") || cmbRoute.Text.Equals("-Select One-")) {
				decision2 = false;
			}
			if(!decision && !decision2) {
				MessageBox.Show("Either Measurement[Time & Atleast One Entry]  or Medicine[All * Entries] is to be Given..","Measurement/Medicine Missing!!!",
					MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}
			// The && short-circuits, so the second prompt appears only after a Yes to the first.
			if(MessageBox.Show("Do you want to Remove Nursing Care Details ",
				"[Nursing Care Removal]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes && 
				MessageBox.Show("Are you absolutely sure?" ,
				"[Nursing Care Removal]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes){
				t = true;
			}
			try {
				if(t) {
					if(decision) {
						cmdW.CommandText = "delete_nursingCare";
						cmdW.Parameters.Clear();
						// The delete key is the hidden id and raw time of the grid's current row,
						// not the text boxes. The boxes only choose which delete runs, so the
						// intended row must be current in g21 or g22.
						cmdW.Parameters.Add("@pNcId",SqlDbType.SmallInt).Value = g21.CurrentRow.Cells[nc7].Value.ToString();
						cmdW.Parameters.Add("@pTime",SqlDbType.Float).Value = g21.CurrentRow.Cells[ft7].Value.ToString();
						cmdW.ExecuteNonQuery();
					}
					if(decision2) {
						cmdW.CommandText = "delete_nursingCare2";
						cmdW.Parameters.Clear();
						cmdW.Parameters.Add("@pNcId",SqlDbType.SmallInt).Value = g22.CurrentRow.Cells[nc8].Value.ToString();
						cmdW.Parameters.Add("@pTime",SqlDbType.Float).Value = g22.CurrentRow.Cells[ft8].Value.ToString();
						cmdW.ExecuteNonQuery();
					}
					MessageBox.Show("OK..");
				}
				// Resolves patientId from the patient number, doubling any single quote so it
				// stays inside the literal. The employee comes from cmbEmployee's selected
				// DataItem.
				string patientId = DbModule.getSingleFieldT("patients","patientId","patientNo='"+txtPatientNo.Text.Trim().Replace("'","''")+"'");
				DataItem itm1 = (DataItem)cmbEmployee.SelectedItem;
				string employeeId = itm1.idField.ToString();
				loadNursingCare(patientId,dtpDate.Value.ToLongDateString(),employeeId);
			}catch(Exception){
			}
		}

		/// <summary>
		/// Accepts the same row range loadNursingCare numbers. txtTime gets the raw 24-hour value
		/// from ft7, not the AM/PM text.
		/// </summary>
		private void g21_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			try {
				if(e.RowIndex >=0 && e.RowIndex < g21.RowCount-1) {
					txtSlNo.Text = g21.CurrentRow.Cells[sl7].Value.ToString();
					txtTime.Text = g21.CurrentRow.Cells[ft7].Value.ToString();
					txtTempr.Text = g21.CurrentRow.Cells[tmp7].Value.ToString();
					txtPulse.Text = g21.CurrentRow.Cells[ps7].Value.ToString();
					txtResp.Text = g21.CurrentRow.Cells[rsp7].Value.ToString();
					txtBpL.Text = g21.CurrentRow.Cells[bpL7].Value.ToString();
					txtBpH.Text = g21.CurrentRow.Cells[bpH7].Value.ToString();
					txtSpo2.Text = g21.CurrentRow.Cells[sp1].Value.ToString();
					txtSpo2w.Text = g21.CurrentRow.Cells[sp2].Value.ToString();
					txtExtra.Text = g21.CurrentRow.Cells[ex7].Value.ToString();
					txtExtra2.Text = g21.CurrentRow.Cells[ex17].Value.ToString();
					txtRemarks6.Text = g21.CurrentRow.Cells[rk7].Value.ToString();
					btnNursingCareAdd.Enabled = false;
					btnNursingCareEdit.Enabled = true;
					btnNursingCareRemove.Enabled = true;
				}
			}catch(Exception){
			}
		}

		/// <summary>
		/// Shared by the vital-sign boxes. Enter moves focus along txtTime, txtTempr, txtPulse,
		/// txtResp, txtBpL, txtBpH, txtSpo2, txtSpo2w and then txtExtra. Other keys are filtered:
		/// txtTime accepts digits, backspace (char 8) and '.', and the other boxes accept digits
		/// and backspace.
		/// </summary>
		private void txtTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				if(e.KeyChar== '\r'){
					if (sender ==  txtTime)	txtTempr.Focus() ;
					else if (sender == txtTempr) txtPulse.Focus();
					else if (sender == txtPulse) txtResp.Focus();
					else if (sender == txtResp) txtBpL.Focus();
					else if (sender == txtBpL) txtBpH.Focus();
					else if (sender == txtBpH) txtSpo2.Focus();
					else if (sender == txtSpo2)	txtSpo2w.Focus();
					else if (sender == txtSpo2w) txtExtra.Focus();
				} else {
					/*FOR TIME ,FLOAT VALUES*/
					if (sender == txtTime) {
						// Example: with txtTime holding "13.3", typing '.' passes this check, but
						// the txtTime branch below marks it handled because a dot is already
						// present.
						if(!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) !=".") {
							e.Handled = true;
						}
					} else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) {
						e.Handled = true;
					}
					if(sender == txtTime) {
						if(txtTime.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
							e.Handled = true;
						}
					} else if (sender == txtBpL) {
						if(txtBpL.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
							e.Handled = true;
						}
					}else if (sender == txtTempr) {
						if(txtTempr.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
							e.Handled = true;
						}
					}else if (sender == txtPulse) {
						if(txtPulse.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
							e.Handled = true;
						}
					}else if (sender == txtResp) {
						if(txtResp.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
							e.Handled = true;
						}
					}else if (sender == txtSpo2) {
						if(txtSpo2.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
							e.Handled = true;
						}
					}
				}
			}catch(Exception){
			}
		}

		/// <summary>
		/// Called with different senders. From btnSearchIpNo it looks up by IP number, and from
		/// other non-dtpDate senders by patient number. With dtpDate as sender the lookup is
		/// skipped, status stays empty, and the detail loading below does not run.
		/// </summary>
		private void btnSearchIpNo_Click(object sender, System.EventArgs e) {
			SqlDataReader sdr = null;
			int patientId = 0;
			string ipId = "0";
			string s = "";
			string status = "";
			int i = -1;
			DataGridViewRow r = null;
			SqlDataAdapter da3 = new SqlDataAdapter();
			DataSet ds3 = new DataSet();
			SqlDataAdapter da4 = new SqlDataAdapter();
			DataSet ds4 = new DataSet();
			SqlDataAdapter da5 = new SqlDataAdapter();
			DataSet ds5 = new DataSet();
			string temp = "";
			// Does nothing until formLoaded is set. clearControls runs first so fields from a
			// previous patient are wiped even if the lookup finds nothing.
			if(formLoaded) {
				try {
					clearControls(true,true,true);
					btnGraph.Enabled = false;
					if(sender != dtpDate) {
						if(sender == btnSearchIpNo) {
							cmdR.CommandText = "select_patientDetails_on_ipNo";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pIpNo",SqlDbType.VarChar,25).Value = txtIpNo.Text;
						} else {
							cmdR.CommandText = "select_patientDetails_on_patientNo";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pPatientNo",SqlDbType.VarChar,25).Value = txtPatientNo.Text.Trim();
						}
						sdr = cmdR.ExecuteReader();
						// Only the first matching row is used. status is set only inside the
						// branch for forms whose Tag lacks "inner", so for inner forms status
						// stays empty and the later loading blocks are skipped.
						if(sdr.Read()) {
							patientId = int.Parse(sdr["patientId"].ToString());
							ipId = sdr["ipId"].ToString();
							txtPatientNo.Text = sdr["patientNo"].ToString();
							gPatientNo = txtPatientNo.Text.Trim();
							/*UPDATE STATUS BAR - TO AVOID TWICE UPDATING , IRRESPECTIVE OF CALL FROM
							 * IP MENU OR FROM THIS FORM*/
							if(!this.Tag.ToString().ToLower().Contains("inner")) {
								((MainForm)this.ParentForm).toolStrip1.Items["tspNo"].Text = txtIpNo.Text;
								((MainForm)this.ParentForm).toolStrip1.Items["tspName"].Text = sdr["patient"].ToString();
								((MainForm)this.ParentForm).toolStrip1.Items["tspGender"].Text = sdr["sex"].ToString();
								((MainForm)this.ParentForm).toolStrip1.Items["tspAge"].Text = sdr["age"].ToString();
								// Weight is shown only when not "0". Phone and mobile are shown
								// only when phoneNo is not "NA".
								if(sdr["weight"].ToString() !="0") ((MainForm)this.ParentForm).toolStrip1.Items["tspWeight"].Text = sdr["weight"].ToString();
								if (sdr["phoneNo"].ToString() != "NA") ((MainForm)this.ParentForm).toolStrip1.Items["tspPhone"].Text = 
									sdr["phoneNo"].ToString() + "/" +sdr["mobileNo"].ToString();
								status = sdr["fstatus"].ToString();
								int statusId = int.Parse(sdr["statusId"].ToString());


							}
						}
						sdr.Close();
						// Room details are fetched only when the status text contains "Admitted".
						// An allergy value of "NA" is shown as an empty box.
						if(!status.Equals("")) {
							if(status.Contains("Admitted")) {
								cmdR.CommandText = "select_current_roomdetails_on_patientId_for_status";
								cmdR.Parameters.Clear();
								cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value =patientId;
								s =cmdR.ExecuteScalar().ToString();
								lblPatientDetails.Text = "["+ status + " "+s+"]";
								lblPatientDetails2.Text = lblPatientDetails.Text;
								lblAdmittedBy.Text = "Adimtted by "+lblPatientDetails.Text;
								if(!this.Tag.ToString().ToLower().Contains("inner")) {
									((MainForm)this.ParentForm).toolStrip1.Items["tspStatus"].Text = lblPatientDetails.Text;
								}
							}
							cmdR.CommandText = "get_patientAllergySub_on_patientId";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
							temp = cmdR.ExecuteScalar().ToString();
							txtAllergy.Text = temp.Equals("NA") ? "" :temp;
						}
					}

					/*RETRIEVE PHOTO*/
					if(!status.Equals("")) {
						// Cleared first so an earlier patient's picture never remains. A new image
						// is set only when photofile is a non-empty byte array.
						picPhoto.Image = null;
						cmdR.CommandText = "get_patientPhotoSub_on_patientId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
						sdr = cmdR.ExecuteReader();
						if(sdr.Read() && sdr["photofile"] is byte[] && ((byte[])sdr["photofile"]).Length > 0) {
							MemoryStream ms = new MemoryStream((byte[])sdr["photofile"]);
							picPhoto.Image = Image.FromStream(ms);
							picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
							picPhoto.Refresh();
						}
						sdr.Close();
						cmdR.CommandText = "select_dischargeRegister_details_on_ipId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pIpId",SqlDbType.Int).Value = ipId;
						sdr = cmdR.ExecuteReader();
						// An existing discharge register row puts the page into edit mode: Add is
						// disabled, Edit and Remove are enabled.
						if(sdr.Read()) {
							cmbDoctor3.Text = sdr["employee"].ToString();
							txtFinalDiagnosis.Text = sdr["finalDiagnosis"].ToString();
							txtRemarks1.Text = sdr["remarks"].ToString();
							dtpDischargeDate.Text = sdr["fDate"].ToString();
							dtpFollowDate.Text = sdr["followUpDate"].ToString();
							txtSurgeryDate.Text = sdr["surgeryDate"].ToString();
							txtLabInv.Text = sdr["labReport"].ToString();
							txtDisSymptoms.Text = sdr["clinicalFindings"].ToString();
							txtRadiologyInv.Text = sdr["checkupReport"].ToString();
							txtTreatment.Text = sdr["treatment"].ToString();
							txtDisDiagnosis.Text = sdr["disDiagnosis"].ToString();
							txtDisProcedures.Text = sdr["disProcedure"].ToString();
							txtDisConsultations.Text= sdr["consultation"].ToString();
							txtOthers.Text = sdr["others"].ToString();
							txtDisConditions.Text = sdr["disCondition"].ToString();
							txtDisMedications.Text = sdr["disMedicines"].ToString();
							txtAdvice.Text = sdr["disAdvice"].ToString();
							nudAdmissionTime.Value = int.Parse(sdr["dischargeTime"].ToString());
							cmbStatus.Text= sdr["fStatus"].ToString();
							btnAdd.Enabled = false;
							btnEdit.Enabled = true;
							btnRemove.Enabled = true;
						}
						sdr.Close();
						cmdR.CommandText = "get_consultationDetails_during_ip_date_range";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
						cmdR.Parameters.Add("@pFromDate",SqlDbType.SmallDateTime).Value = dtpDateFrom.Value.ToLongDateString();
						cmdR.Parameters.Add("@pToDate",SqlDbType.SmallDateTime).Value = dtpDateTo.Value.ToLongDateString();
						
						da3.SelectCommand = cmdR;
						da3.Fill(ds3);
						g31.DataSource = ds3.Tables[0];
						// Numbers the consultation rows from 1, skipping the last grid row as
						// elsewhere.
						for(i=0;i<g31.RowCount-1;i++) {
							r=g31.Rows[i];
							r.Cells[sl2].Value = (i+1).ToString();
						}
						g31.Columns[sl2].Width = 40;
						g31.Columns[dr2].Width = 150;
						g31.Columns[rm2].Width = 300;
						g31.Columns[wt31].Width = 60;
						g31.Columns[dih2].Visible = false;
						g31.Columns[dth2].Visible = false;
						g31.Columns[cih2].Visible = false;
						g31.Columns[sl2].Width = 50;
						cmdR.CommandText = "get_patientHistory_on_patientNo";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientNo",SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
						temp = cmdR.ExecuteScalar().ToString();
						txtHistory.Text = temp.Equals("NA") ? "" :temp;
						cmdR.CommandText = "select_admission_Instruction_sub_on_consultId_ipId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pId",SqlDbType.SmallInt).Value = ipId;
						cmdR.Parameters.Add("@pFromIpId",SqlDbType.Char).Value = "Y";
						da4.SelectCommand = cmdR;
						da4.Fill(ds4);
						g2.DataSource = ds4.Tables[0];
						g2.Columns[0].Width = 284;
						searchActive = true;
						cmdR.CommandText = "select_employees_on_consultRegister_patientId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
						sdr = cmdR.ExecuteReader();
						while(sdr.Read()) {
							cmbDoctor2.Items.Add(new DataItem(int.Parse(sdr["employeeId"].ToString()),sdr["employee"].ToString() ));
						}
						sdr.Close();
						// The placeholder with id 0 is added after the doctors read from the
						// database and is then selected by its text.
						cmbDoctor2.Items.Add(new DataItem(0,"-Select One-"));
						cmbDoctor2.Text = "-Select One-";
						searchActive = false;
						DataItem itm1 = (DataItem)cmbEmployee.SelectedItem;
						string employeeId = itm1.idField.ToString();
						// The nursing grids are loaded only on forms whose Tag contains "nCare".
						if(this.Tag.ToString().Contains("nCare")) {
							loadNursingCare(patientId.ToString(),dtpDate.Value.ToLongDateString(),employeeId);
						}

						
						float demand = 0 ;
						float paid = 0 ;
						float refund = 0;
						float refundable = 0;

						// Stays at the system date when the patient has no collection row, so
						// totals then cover entries from the system date onward.
						DateTime cutOff = CModule.systemDate;
						DataRow r5 = null;
						cmdR.CommandText ="get_Collection_cutOffDate_op_balance_on_patientId_for_paymentPage";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
						sdr = cmdR.ExecuteReader();
						if(sdr.Read()) {
							float opBalance = float.Parse(sdr["opBalance"].ToString());
							cutOff = DateTime.Parse(sdr["cutOffDate"].ToString());
						}
						sdr.Close();
						cmdR.CommandText = "get_demand_Collection_Summary_on_after_givenDate";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value = patientId;
						cmdR.Parameters.Add("@pCutOffDate",SqlDbType.SmallDateTime).Value = cutOff.ToLongDateString();
						// Requests 2 decimal places when fmtStr is "{0:0.00}", otherwise 3.
						cmdR.Parameters.Add("@pDc",SqlDbType.TinyInt).Value = ((fmtStr =="{0:0.00}" )? 2 : 3);
						da5.SelectCommand = cmdR;
						da5.Fill(ds5);
						// Rows whose third column contains "*" add their amount to paid, and other
						// rows add to demand. Every row adds its columns 4 and 5 to refund and
						// refundable. Example: a demand row of 100 with refund 10 and a "*" row of
						// 60 give demand label 90, paid 60 and balance 40, since the balance is
						// demand minus paid.
						for(i=0;i<ds5.Tables[0].Rows.Count;i++) {
							r5 = ds5.Tables[0].Rows[i];
							if(!r5[2].ToString().Contains("*")) {
								demand += float.Parse(r5[3].ToString());
							} else {
								paid += float.Parse(r5[3].ToString());
							}
							refund += float.Parse(r5[4].ToString());
							refundable += float.Parse(r5[5].ToString());
						}
						da3.Dispose();
						
						lblDemand.Text = String.Format(fmtStr,demand-refund);
						lblPaid.Text = String.Format(fmtStr,paid);
						lblBalance.Text = String.Format(fmtStr,demand-paid);
						/*RECORD ADMISSION TIME*/
						cmdR.CommandText = "get_admissionDetails_on_IpId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pIpId",SqlDbType.Int).Value = ipId;
						sdr = cmdR.ExecuteReader();
						if(sdr.Read()) {
							lblAdmittedDate.Text = sdr["employee"].ToString() + " on "+sdr["admittedDate"].ToString() + ":"+sdr["admittedTime"].ToString();
						}
						sdr.Close();
						/*FOR GRAPH SETTING*/
						if(g31.RowCount > 1) {
							// Makes the last data row (RowCount-2) current, then runs the
							// consultation click handler with cell (0,0) to set up the graph.
							g31.CurrentCell = g31.Rows[g31.RowCount-2].Cells[0];
							g31_CellClick(sender,new DataGridViewCellEventArgs(0,0));
						}
					}
				}catch(Exception){
				}
			}
		}

		/// <summary>
		/// Reloads the nursing grids for the new date, but only after the form has loaded and only
		/// on forms whose Tag contains "nCare".
		/// </summary>
		private void dtpDate_ValueChanged(object sender, System.EventArgs e) {
			try {
				if(formLoaded && this.Tag.ToString().Contains("nCare") ) {
					DataItem itm1 = (DataItem)cmbEmployee.SelectedItem;
					string employeeId = itm1.idField.ToString();
					string patientId = DbModule.getSingleFieldT("patients","patientId","patientNo='"+txtPatientNo.Text.Trim().Replace("'","''")+"'");
					loadNursingCare(patientId,dtpDate.Value.ToLongDateString(),employeeId);
				}
			}catch(Exception) {
			}
		}

		private void g42_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			try {
				if(e.RowIndex >= 0) {
					int i = e.RowIndex;
					int il = g62.RowCount-1;
				
				}
			}catch(Exception){
			}
		}

		/// <summary>
		/// Shows a fixed help text describing how patients come to be listed on this page.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			string msg = "                        IP Dept Administration\n"
				+"                        ----------------------\n\n"
				+" (I)  How to get Patients into the Patient List of this Page?\n\n"
				+"  Step   (i). Register Patient as IP directly (Via Registration Page)  or simply assign\n"
				+"              Room to a Patient registered as OP\n\n"
				+"  Step  (ii). Decide on which Doctors or Nurses manage this Patient  (via List of\n"
				+"              Consulting Doctors & Staff  in Registration Page\n"
				+"              Follow the Steps given in the Page.)\n\n"
				+"  Step (iii). Assign IP#  to this Patient (Via Room Allotment Page) - only Ip#\n"
				+"              assigned Patients listed here.\n\n"
				+"              [Now , when Doctor or Nurse Logged into this Page , all Patients authorised\n"
				+"              will be listed (From Step ii)\n\n"
				+"              [Security: Nursing Room Permission required for Nurse. Nursing Room - Bulk\n"
				+"              Entry required for Data Entry Operator]";
			MessageBox.Show(msg,"Help?");
		}

		/// <summary>
		/// Blanks a zero time so typing starts fresh. If the text doesn't parse as a float, the
		/// exception is caught and the text is left as it is.
		/// </summary>
		private void txtTime_Enter(object sender, System.EventArgs e) {
			try {
				if (sender == txtTime && float.Parse(txtTime.Text) == 0 ) txtTime.Text = "";
			} catch(Exception){
			}
		}

		/// <summary>
		/// Puts back a zero formatted with fmtStr when the box is left empty. Example: with fmtStr
		/// "{0:0.00}" an empty box becomes "0.00".
		/// </summary>
		private void txtTime_Leave(object sender, System.EventArgs e) {
			try {
				if (sender == txtTime && txtTime.Text.Equals("")  ) txtTime.Text = String.Format(fmtStr,0);
			} catch(Exception){
			}
		}

		/// <summary>
		/// listActive is held true while txtMedicine is set, so txtMedicine_TextChanged skips the
		/// lookup and the list does not pop up on a row click.
		/// </summary>
		private void g22_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			try {
				if(e.RowIndex >=0 && e.RowIndex < g22.RowCount-1) {
					txtSlNo2.Text = g22.CurrentRow.Cells[sl8].Value.ToString();
					txtTime2.Text = g22.CurrentRow.Cells[ft8].Value.ToString();
					listActive = true;
					txtMedicine.Text = g22.CurrentRow.Cells[mc8].Value.ToString();
					listActive = false;
					txtDose.Text = g22.CurrentRow.Cells[dg8].Value.ToString();
					cmbRoute.Text = g22.CurrentRow.Cells[rt8].Value.ToString();
					txtRemarks7.Text = g22.CurrentRow.Cells[rk8].Value.ToString();
					btnNursingCareAdd.Enabled = false;
					btnNursingCareEdit.Enabled = true;
					btnNursingCareRemove.Enabled = true;
				}
			}catch(Exception){
			}
		}

		private void txtTime2_Enter(object sender, System.EventArgs e) {
			try {
				if (sender == txtTime2 && float.Parse(txtTime2.Text) == 0 ) txtTime2.Text = "";
			} catch(Exception){
			}
		}

		private void txtTime2_Leave(object sender, System.EventArgs e) {
			try {
				if (sender == txtTime2 && txtTime2.Text.Equals("")  ) txtTime2.Text = String.Format(fmtStr,0);
			} catch(Exception){
			}
		}

		/// <summary>
		/// Enter moves focus through txtTime2, txtMedicine, txtDose, cmbRoute and then txtRemarks6.
		/// The filter below then runs for every key on any box this handler serves, accepting only
		/// digits, backspace and '.', with one dot at most in txtTime2.
		/// </summary>
		private void txtTime2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				if(e.KeyChar== '\r'){
					if (sender ==  txtTime2) txtMedicine.Focus() ;
					else if (sender == txtMedicine) txtDose.Focus();
					else if (sender == txtDose) cmbRoute.Focus();
					else if (sender == cmbRoute) txtRemarks6.Focus();	
				}
				if(!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) !=".") {
					e.Handled = true;
				} else if (sender == txtTime2 && txtTime2.Text.Contains(".") && Convert.ToString(e.KeyChar) ==".") {
					e.Handled = true;
				}	
			}catch(Exception){
			}
		}

		/// <summary>
		/// Entering the box clears listActive so typing opens the lookup again.
		/// </summary>
		private void txtMedicine_Enter(object sender, System.EventArgs e) {
			listActive = false;
		}

		/// <summary>
		/// Each edit with non-blank text, while listActive is false and chkShowList is checked,
		/// runs a lookup on the typed text. The matches replace the list contents, and the list is
		/// shown and given focus.
		/// </summary>
		private void txtMedicine_TextChanged(object sender, System.EventArgs e) {
			SqlDataReader sdr = null;
			if(!listActive && !txtMedicine.Text.Trim().Equals("") && chkShowList.Checked) {
				try {
					cmdR.CommandText = "select_medicines_on_letters";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pLetter",SqlDbType.VarChar).Value = txtMedicine.Text;
					sdr = cmdR.ExecuteReader();
					lvwMedicine.Items.Clear();
					while(sdr.Read()) lvwMedicine.Items.Add(sdr["medicine"].ToString());
					sdr.Close();
					lvwMedicine.Visible = true;
					lvwMedicine.Focus();
				}catch(Exception){
				}
			}
		}

		/// <summary>
		/// Enter in the medicine box reopens the lookup list and moves focus to it.
		/// </summary>
		private void txtMedicine_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				if(e.KeyChar =='\r' ) {
					lvwMedicine.Visible = true;
					lvwMedicine.Focus();
				}
			}catch(Exception){
			}
		}

		/// <summary>
		/// Any key takes the first selected entry into txtMedicine, with listActive set so no new
		/// lookup starts. It then hides the list and moves to the dose box. With nothing selected,
		/// the index throws and the catch leaves the list as it is.
		/// </summary>
		private void lvwMedicine_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				listActive = true;
				txtMedicine.Text = lvwMedicine.SelectedItems[0].Text;
				lvwMedicine.Visible = false;
				listActive = false;
				txtDose.Focus();
			}catch(Exception){
			}
		}

		private void lvwMedicine_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			try {
				// A mouse click reuses the key handler, which ignores the character, so 'z' is
				// arbitrary.
				lvwMedicine_KeyPress(sender,new KeyPressEventArgs('z'));
			}catch(Exception){
			}
		}

		/// <summary>
		/// Leaving the list hides it and re-enables lookups from txtMedicine.
		/// </summary>
		private void lvwMedicine_Leave(object sender, System.EventArgs e) {
			listActive = false;
			lvwMedicine.Visible = false;
		}

		private void lblTime_Click(object sender, System.EventArgs e) {
			// Shows CModule's 24-hour chart in a message box.
			MessageBox.Show(CModule.get24HourChart());
		}
	}
}
