/*
 * Handles the click events of the hospital help window. A shared link handler asks a stored
 * procedure whether the logged-in user holds a permission, then opens the matching form modally. A
 * grid click shows an error's text and its solution steps in a help panel. Small buttons swap help
 * images, show the about box, close the form or run a one-off database update. The link handler
 * reuses the shared command cmdR, so each click rebuilds its parameters before querying. The
 * update button is enabled only by double-clicking one tab page, and its update runs only after
 * two confirmations and a successful connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Configuration;
namespace Welsaren
{
	public partial class HospitalHelp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared click handler for every menu link; it works out which link raised the event by
		/// comparing sender against each link field in turn. It sends one permission name to the
		/// stored procedure and opens the linked form only when the count returned is above zero.
		/// Several links share a permission, for example every complaint, findings, history and
		/// diagnosis link checks COMPLAINT MANAGEMENT.
		/// </summary>
		private void lnk_Click(object sender, EventArgs e)
		{
			// Holds the scalar returned by the permission check; zero or less means the user lacks
			// that permission.
			int permissionCount = 0;
			// Starts true and is cleared only inside a granted branch, so a refused check and a
			// sender that matches no link both end in the denial message.
			bool notAuthorised = true;
			try
			{
				// cmdR is a form-level command reused by every click, so its text is reset here in
				// case another handler changed it.
				cmdR.CommandText = "check_users_form_authorization_on_permission";
				// Clearing is required because each branch below adds its own @pPermission;
				// without it a second click would add a duplicate parameter.
				cmdR.Parameters.Clear();
				// The user id goes in as SmallInt, so it must fit that SQL type's range.
				cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
			
				if(sender == lnkNewEmployee)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "HR MANAGEMENT";
					// ExecuteScalar gives the first column of the first row; a null or non-numeric
					// result makes this line throw, and the catch below then ends the handler with
					// no message at all.
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						EmployeeMaster f = new EmployeeMaster();
						notAuthorised = false;
						f.Tag = "normal";
						// ShowDialog blocks until the opened form closes, so the denial check
						// below runs only after the user is finished with it.
						f.ShowDialog();
					}
				}
				else if(sender == lnkConsultation)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "HR MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						EmployeeDoctors1 f = new EmployeeDoctors1();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkAccount)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "USERS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						UserManagement f = new UserManagement();
						notAuthorised = false; 
						f.Tag = "fresh";
						f.ShowDialog();
					}
				}
				else if(sender == lnkPermission)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "PERMISSION SETTINGS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						EmpAttendanceRr f = new EmpAttendanceRr();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkDuty)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ADVANCE BOOKING";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						DutyRegisterBulk f = new DutyRegisterBulk();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkRegistration)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REGISTRATION";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						PatientRegistration f = new PatientRegistration();
						f.Tag = "newregn";
						f.ShowDialog();
						// Here the flag is cleared after the dialog closes rather than before; the
						// result is the same because the flag is read only once all branches are
						// done.
						notAuthorised = false;
					}
				}
				else if(sender == lnkDoctorCosltn)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULTING ROOM";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						Consultation f = new Consultation();
						notAuthorised = false;
						f.Tag = "doctorConsultInner";
						f.ShowDialog();
					}
				}
				else if(sender == lnkNewComplaint)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						// ComplaintsCatDoc receives a five-part semicolon-separated Tag; the list
						// links differ in the list name and in the leading number, which is 0 for
						// the plain links and 2 or 3 for the department links.
						f.Tag = "0;COMPLAINT LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkClinicalFindings)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						f.Tag = "0;CLINICAL FINDINGS LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkPatientHistory)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						f.Tag = "0;PATIENT HISTORY LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkDiagnosis)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						f.Tag = "0;DIAGNOSIS LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkComplaintInDept)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						f.Tag = "3;COMPLAINT LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkFindingsInDept)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						f.Tag = "3;CLINICAL FINDINGS LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkHistoryInDept)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false; 
						f.Tag = "2;PATIENT HISTORY LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkDiagnosisInDept)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "COMPLAINT MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						f.Tag = "3;DIAGNOSIS LIST;A;GENERAL MEDICINE;-Select One-";
						f.ShowDialog();
					}
				}
				else if(sender == lnkServiceName)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SERVICE DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ServiceNames f = new ServiceNames();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkTestNames)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						LabTestManagement f = new LabTestManagement();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkTestGroup)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						GasCylinderReceiveReturn f = new GasCylinderReceiveReturn();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkPrescription)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "MEDICINE LIST";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ComplaintsCatDoc f = new ComplaintsCatDoc();
						notAuthorised = false;
						// An empty Tag is passed here, unlike the five-part string the other
						// ComplaintsCatDoc links pass.
						f.Tag = "";
						f.ShowDialog();
					}
				}
				else if(sender == lnkGroupNames)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ItemGroupManagement f = new ItemGroupManagement();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkCategories)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)	
					{
						ItemGroupManagement f = new ItemGroupManagement();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkProductNames)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ItemsManagementLocation f = new ItemsManagementLocation();
						notAuthorised = false; 
						f.Tag = "inventory";
						f.ShowDialog();
					}
				}
				else if(sender == lnkNewRoom)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						RoomManagement f = new RoomManagement();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkAllotment)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM MANAGEMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						RoomAllotment f = new RoomAllotment();
						notAuthorised = false;
						f.Tag = "allotmentInner";
						f.ShowDialog();
					}
				}
				else if(sender == lnkPayment)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "BILL PREPERATION";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						BillPreperation f = new BillPreperation();
						notAuthorised = false;
						f.Tag = "inner";
						f.ShowDialog();
					}
				}
				else if(sender == lnkDischarge)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULATATION DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						DischargeSummary f = new DischargeSummary();
						notAuthorised = false;
						f.Tag = "inner";
						f.ShowDialog();
					}
				}
				else if(sender == lnkHistory)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REPORTS - PATIENTS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						PatientHistory f = new PatientHistory();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkLabRepot)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						LabSearches f = new LabSearches();
						f.Tag = "menu";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkServiceRepot)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CHECKUP DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						CheckupSearches f = new CheckupSearches();
						f.Tag = "menu";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkNewRegistration)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REGISTRATION";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						PatientRegistration f = new PatientRegistration();
						f.Tag = "newregn";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkUserConsultation)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULTING ROOM";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						Consultation f = new Consultation(); 
						f.Tag = "doctorConsultInner";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkPharmacy)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "SALES";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						NurInstructionMaster f = new NurInstructionMaster();
						notAuthorised = false;
						f.Tag = "External";
						f.ShowDialog();
					}
				}
				else if(sender == lnkLaboratory)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						LabMaster f = new LabMaster();
						f.Tag = "Internal";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkXrayLab)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CHECKUP DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						CheckUp f = new CheckUp();
						f.Tag = "InternalRadio";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkPayment2)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "BILL PREPERATION";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						// This branch opens no form; when granted it switches the main tab control
						// to the page at index 4.
						notAuthorised = false;
						tabControl1.SelectedIndex = 4;
					}
				}
				else if(sender == lnkCourseHospital)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "REPORTS - PATIENTS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						PatientHistory f = new PatientHistory();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkLabReport)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "LAB DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						LabSearches f = new LabSearches();
						f.Tag = "menu";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkTestReport)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CHECKUP DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						CheckupSearches f = new CheckupSearches();
						f.Tag = "menu";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkConsultRep)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "CONSULATATION DETAILS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						ConsultationSearch f = new ConsultationSearch();
						f.Tag = "menu";
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkInsuranceDtl)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						InsSponserCompanies f = new InsSponserCompanies();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkInsuranceRate)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						InsPolicyRates f = new InsPolicyRates();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkInsuranceCov)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						InsPatientCoverage f = new InsPatientCoverage();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkInsuranceUtilize)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						InsPatientSearch f = new InsPatientSearch();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				else if(sender == lnkAdmit)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ROOM ALLOTMENT";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						RoomAllotment f = new RoomAllotment();
						notAuthorised = false;
						f.Tag = "allotmentInner";
						f.ShowDialog();
					}
				}
				// This starts a second, separate if chain that is tested after the first chain; a
				// sender matched above skips it, and links matched here never enter the first
				// chain.
				if(sender == lnkMasters)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "ADVANCE BOOKING";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						Miscellaneous f = new Miscellaneous();
						notAuthorised =false;
						f.Tag = "external";
						f.ShowDialog();
					}
				}
				else if(sender == lnkBill)
				{
					cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "USERS";
					permissionCount = int.Parse(cmdR.ExecuteScalar().ToString());
					if(permissionCount > 0)
					{
						MasterEntryNos f = new MasterEntryNos();
						notAuthorised = false;
						f.ShowDialog();
					}
				}
				
				// Shown when no granted branch ran, whether the check returned zero or the sender
				// matched no link in either chain.
				if(notAuthorised)
				{
					MessageBox.Show("YOU ARE NOT AUTHORISED TO THIS PAGE","Access Denied",MessageBoxButtons.OK,MessageBoxIcon.Error);			
				}
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// Closes this help window.
		/// </summary>
		private void btnClose1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows the help panel for the clicked grid row: column 1 is the error text, column 2 the
		/// solution text, and column 3 holds extra solution lines separated by semicolons.
		/// </summary>
		private void g1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				// Negative row indexes (header clicks) and the grid's last row are skipped.
				if(e.RowIndex >= 0 && e.RowIndex < g1.RowCount-1)
				{
					// The row is read through CurrentRow rather than e.RowIndex; a null cell value
					// throws here and the catch leaves the panel unchanged.
					string[] data = g1.CurrentRow.Cells[3].Value.ToString().Split(';');
					// Each piece is put on its own line after a leading blank line; for a cell
					// "Restart;Retry" the result is "\n\nRestart\nRetry".
					string solution="\n";
					for(int i = 0 ; i < data.Length ; i++)
					{
						solution = solution + "\n" + data[i];
					}
					lblError.Visible = true;
					lblSolution.Visible = true;
					this.lblMainHelp.Visible = true;
				
					lblError.Text = "Error:"+g1.CurrentRow.Cells[1].Value.ToString();
					lblSolution.Text = "Solution:"+g1.CurrentRow.Cells[2].Value.ToString()+solution;
					// A new close button is created on each click and stored in the form field ok,
					// then placed in the top-right corner of the help panel.
					ok = new Button();
					ok.Visible = true;
					ok.Text = "X";
					ok.Size = new Size(25,25);
					// Point(int) takes the low 16 bits as X and the high 16 bits as Y, so a small
					// value gives X equal to the panel width minus the button width and Y equal to
					// zero.
					ok.Location = new Point(lblMainHelp.Width - ok.Width);
					lblMainHelp.Controls.Add(ok);
					// Wires the button to close, which hides the panel and its two labels.
					ok.Click += new EventHandler(close);
				}
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// Hides the help panel and both text labels; the close button stays in the panel's
		/// controls and is hidden with it.
		/// </summary>
		private void close(object sender,EventArgs e)
		{
			lblMainHelp.Visible = false;
			lblError.Visible = false;
			lblSolution.Visible = false;
		}

		/// <summary>
		/// Shared by both picture buttons: btnPic1 shows the first image and any other sender shows
		/// the second, both loaded from the Images folder under the startup path.
		/// </summary>
		private void btnPic1_Click(object sender, System.EventArgs e)
		{
			try
			{				
				if(sender == btnPic1)
				{
					// Image.FromFile throws when the file is missing or unreadable; the catch then
					// keeps the previous background image.
					this.picWebHelp.BackgroundImage = Image.FromFile(Application.StartupPath+"\\Images\\ASPNET1.png");
				}
				else
				{
					this.picWebHelp.BackgroundImage = Image.FromFile(Application.StartupPath+"\\Images\\ASPNET2.png");
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Opens the about box modally; any exception while creating or showing it is discarded.
		/// </summary>
		private void button11_Click(object sender, EventArgs e)
		{
			try
			{
				AboutBox1 a = new AboutBox1();
				a.ShowDialog();
			}
			catch(Exception)
			{
			}
		}
		
		/// <summary>
		/// Runs a single fixed UPDATE on the deletions table over a new connection built from
		/// appSettings, after two Yes/No prompts.
		/// </summary>
		private void btnRecovery_Click(object sender, System.EventArgs e)
		{
			SqlCommand Cmd = new SqlCommand();
			// The && short-circuits, so the second prompt appears only when the first was answered
			// Yes, and a No at either prompt does nothing.
			if (MessageBox.Show("Run Error Recovery?","[Only Deletions Table Corrected!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes &&
				MessageBox.Show("Run Error Recovery, Are YOU Sure","[Only Deletions Table Corrected!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					string serverName = ConfigurationManager.AppSettings["serverName"];
					string dbName = ConfigurationManager.AppSettings["dbName"];
					// Targets the SQLEXPRESS named instance on the configured server with SQL
					// authentication; the timeout of 500 is in seconds and governs only the wait
					// for opening the connection.
					string strconn = "Server="+serverName+"\\SQLEXPRESS;database="+dbName+";uid=sa;pwd=PASSWORD_PLACEHOLDER;Connection Timeout=500";
					SqlConnection conn = new SqlConnection(strconn);
					conn.Open();
					Cmd.Connection = conn;
				}
				catch(Exception conne)
				{
					// A failed open shows the exception text and returns before any SQL is sent.
					MessageBox.Show(conne.Message.ToString(),"NOT Connected..");
					return;
				}
                try
                {
                    // Overwrites the ids column of every row whose tableName is itemsMaster with a
                    // fixed string; other rows are left as they are.
                    string sqlString = "update deletions set ids='prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId' where tableName='itemsMaster'";
                    Cmd.CommandText = sqlString;
                    Cmd.ExecuteNonQuery();
                    // Tells the user to restart the application after the update succeeds.
                    MessageBox.Show("OK..[Close & Open Application]");
                }
                catch (Exception execep)
                {
                    // Any SQL error is shown to the user instead of being thrown.
                    MessageBox.Show(execep.Message.ToString());
                }
			}
		}
		/// <summary>
		/// Double-clicking this tab page is how the recovery button gets enabled.
		/// </summary>
		private void tabPage13_DoubleClick(object sender, System.EventArgs e)
		{
			btnRecovery.Enabled = true;
		}
		/// <summary>
		/// Standard form dispose: the designer's components container is disposed only on an
		/// explicit dispose, and only when it exists.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call must always run so the form's own window and controls are released.
			base.Dispose( disposing );
		}
	}
}
