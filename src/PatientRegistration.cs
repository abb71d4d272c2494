/*
 * Windows form that registers outpatients or shows an existing registration read-only, working
 * through two stored-procedure commands on the shared DbModule.con connection. On load it fills
 * the doctor list and either loads a patient named in the Tag or prepares a blank entry. When it
 * prepares a blank entry, clearControls takes the patient number from DbModule.getEntryNo.
 * btnSave_Click writes the patient through add_Edit_Patients, and for a new patient it stores that
 * same number back as the location's entry value. Both writes run in one transaction, so they
 * commit or roll back together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Registers a patient: the next patient number of the login location (uRpatientNo), name,
    /// sex, date of birth, phone, guardian, address and doctor, saved by add_Edit_Patients together
    /// with the location's counter. Tag "newregn" (or the menu's) registers; Tag
    /// "courseInHospInner;&lt;patientNo&gt;" shows that patient's registration read-only.
    /// </summary>
    public class PatientRegistration : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblPatientNo;
        private TextBox txtPatientNo;
        private Label lblPatient;
        private TextBox txtPatient;
        private Label lblSex;
        private ComboBox cmbSex;
        private Label lblDob;
        private DateTimePicker dtpDOB;
        private Label lblPhoneNo;
        private TextBox txtPhoneNo;
        private Label lblMobileNo;
        private TextBox txtMobileNo;
        private Label lblGuardian;
        private TextBox txtGuardian;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblDoctor;
        private ComboBox cmbDoctor;
        private Label lblRemarks;
        private TextBox txtRemarks;
        private Button btnSave;
        private Button btnClear;
        private Button btnClose;
        /// <summary>
        /// Used for reads; Load briefly switches it to plain text for the doctor query.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Used for writes; it is attached to the save transaction only while btnSave_Click runs.
        /// </summary>
        private SqlCommand cmdW;
        private int patientId;

        public PatientRegistration()
        {
            InitializeComponent();
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
        }

        /// <summary>
        /// The rows array holds label/input pairs. The loop steps by 2 and takes caption i/2,
        /// stacking each pair 30 pixels apart; for example i=4 (Sex) puts the label at y 45 and the
        /// combo at y 42.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPatientNo = new Label();
            this.txtPatientNo = new TextBox();
            this.lblPatient = new Label();
            this.txtPatient = new TextBox();
            this.lblSex = new Label();
            this.cmbSex = new ComboBox();
            this.lblDob = new Label();
            this.dtpDOB = new DateTextPicker();
            this.lblPhoneNo = new Label();
            this.txtPhoneNo = new TextBox();
            this.lblMobileNo = new Label();
            this.txtMobileNo = new TextBox();
            this.lblGuardian = new Label();
            this.txtGuardian = new TextBox();
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.lblDoctor = new Label();
            this.cmbDoctor = new ComboBox();
            this.lblRemarks = new Label();
            this.txtRemarks = new TextBox();
            this.btnSave = new Button();
            this.btnClear = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            Control[] rows = { lblPatientNo, txtPatientNo, lblPatient, txtPatient, lblSex, cmbSex, lblDob, dtpDOB, lblPhoneNo, txtPhoneNo,
                lblMobileNo, txtMobileNo, lblGuardian, txtGuardian, lblAddress, txtAddress, lblDoctor, cmbDoctor, lblRemarks, txtRemarks };
            string[] captions = { "Patient#", "Patient", "Sex", "Date of Birth", "Phone", "Mobile", "Guardian", "Address", "Doctor", "Remarks" };
            for (int i = 0; i < rows.Length; i += 2)
            {
                rows[i].Text = captions[i / 2];
                rows[i].Location = new System.Drawing.Point(12, 15 + i / 2 * 30);
                rows[i].Size = new System.Drawing.Size(100, 22);
                rows[i + 1].Location = new System.Drawing.Point(120, 12 + i / 2 * 30);
                rows[i + 1].Size = new System.Drawing.Size(260, 22);
            }
            this.lblPatientNo.Name = "lblPatientNo";
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.ReadOnly = true;
            this.lblPatient.Name = "lblPatient";
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.MaxLength = 50;
            this.lblSex.Name = "lblSex";
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSex.Items.AddRange(new object[] { "M", "F" });
            this.lblDob.Name = "lblDob";
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Format = DateTimePickerFormat.Custom;
            this.dtpDOB.CustomFormat = "dd-MM-yyyy";
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.MaxLength = 15;
            this.lblMobileNo.Name = "lblMobileNo";
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.MaxLength = 15;
            this.lblGuardian.Name = "lblGuardian";
            this.txtGuardian.Name = "txtGuardian";
            this.txtGuardian.MaxLength = 50;
            this.lblAddress.Name = "lblAddress";
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.MaxLength = 200;
            this.lblDoctor.Name = "lblDoctor";
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lblRemarks.Name = "lblRemarks";
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.MaxLength = 200;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.Location = new System.Drawing.Point(120, 320);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "C&lear";
            this.btnClear.Location = new System.Drawing.Point(205, 320);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(290, 320);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.AddRange(rows);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Name = "PatientRegistration";
            this.Text = "Patient Registration";
            this.Load += new EventHandler(this.PatientRegistration_Load);
            this.ResumeLayout(false);
        }

        private void PatientRegistration_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            string tag = (this.Tag ?? "").ToString();
            try
            {
                // cmdR is shared, so its command type is switched to text for this query and
                // restored afterwards.
                cmdR.CommandType = CommandType.Text;
                cmdR.CommandText = "SELECT employeeId,employee FROM employees WHERE designationId=(SELECT designationId FROM designations WHERE designation=@pDesignation) ORDER BY employee";
                cmdR.Parameters.Clear();
                cmdR.Parameters.AddWithValue("@pDesignation", "DOCTOR");
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Each doctor becomes a DataItem holding the employee id and name, so the save
                    // can read the id from SelectedItem.
                    cmbDoctor.Items.Add(new DataItem(int.Parse(dr[0].ToString()), dr[1].ToString()));
                }
                dr.Close();
                // The placeholder is added after the doctors with id 0. Setting Text on this
                // drop-down list selects it, which makes an unchosen doctor save as 0.
                cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));
                cmbDoctor.Text = "-Select One-";
                cmbSex.Text = "M";
                // Restored before showPatient, which runs a stored procedure through the same
                // command.
                cmdR.CommandType = CommandType.StoredProcedure;
                if (tag.StartsWith("courseInHospInner"))
                {
                    // The patient number is the text after the first ';'. For example,
                    // "courseInHospInner;P12" gives "P12"; without a ';' the index throws and the
                    // catch below reports it.
                    showPatient(tag.Split(';')[1]);
                    // Viewing mode: saving and clearing are turned off, so patientId set by
                    // showPatient is never written back from here.
                    btnSave.Enabled = false;
                    btnClear.Enabled = false;
                }
                else
                {
                    clearControls();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Patient Registration");
            }
            finally
            {
                // Closes the reader when an exception skipped the normal Close, so the shared
                // connection is free for later commands.
                if (dr != null) dr.Close();
                cmdR.CommandType = CommandType.StoredProcedure;
            }
        }

        /// <summary>
        /// Shows the registration of the patient with this number.
        /// </summary>
        private void showPatient(string patientNo)
        {
            // If no row matches, the form keeps its defaults and patientId is left unchanged.
            cmdR.CommandText = "select_patientDetails_on_patientNo";
            cmdR.Parameters.Clear();
            cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = patientNo;
            using (SqlDataReader dr = cmdR.ExecuteReader())
            {
                if (!dr.Read()) return;
                patientId = int.Parse(dr["patientId"].ToString());
                txtPatientNo.Text = dr["PatientNo"].ToString();
                txtPatient.Text = dr["patient"].ToString();
                cmbSex.Text = dr["sex"].ToString();
                // The date of birth arrives as text and must be in dd/MM/yyyy form; any other form
                // throws and is reported by Load's catch.
                dtpDOB.Value = DateTime.ParseExact(dr["dob"].ToString(), "dd/MM/yyyy", null);
                txtPhoneNo.Text = dr["phoneNo"].ToString();
                txtMobileNo.Text = dr["mobileNo"].ToString();
                txtGuardian.Text = dr["guardian1"].ToString();
                txtAddress.Text = dr["adress"].ToString();
                txtRemarks.Text = dr["remarks"].ToString();
                // An empty doctor name leaves the "-Select One-" placeholder selected.
                if (!dr["employee"].ToString().Equals("")) cmbDoctor.Text = dr["employee"].ToString();
            }
        }

        private void clearControls()
        {
            patientId = 0;
            // The number shown here is the one btnSave_Click later writes back as the location's
            // entry value.
            txtPatientNo.Text = DbModule.getEntryNo("uRpatientNo", DbModule.loginLocationId);
            txtPatient.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtGuardian.Text = "";
            txtAddress.Text = "";
            txtRemarks.Text = "";
            dtpDOB.Value = DateTime.Today;
            cmbSex.Text = "M";
            cmbDoctor.Text = "-Select One-";
            txtPatient.Focus();
        }

        /// <summary>
        /// Validates the name, the patient number and the date of birth, then runs both writes in
        /// one transaction.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlTransaction tr = null;
            if (txtPatient.Text.Trim().Equals(""))
            {
                MessageBox.Show("Enter the patient's name", "Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtPatient.Focus();
                return;
            }
            // An empty number means getEntryNo returned nothing for this location, so saving
            // stops.
            if (txtPatientNo.Text.Trim().Equals(""))
            {
                MessageBox.Show("No patient number: set the location's uRpatientNo entry", "Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only the date parts are compared, so a birth date of today is accepted.
            if (dtpDOB.Value.Date > DateTime.Today)
            {
                MessageBox.Show("The date of birth is after today", "Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtpDOB.Focus();
                return;
            }
            try
            {
                // Read before the transaction starts; it is null when nothing is selected, and the
                // parameter below turns that into doctor id 0.
                object doctor = cmbDoctor.SelectedItem;
                tr = DbModule.con.BeginTransaction();
                cmdW.Transaction = tr;
                cmdW.CommandText = "add_Edit_Patients";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = DateTime.Today;
                cmdW.Parameters.Add("@pRegTime", SqlDbType.VarChar, 10).Value = DateTime.Now.ToString("HH:mm");
                // Optional text fields that are empty are sent as "NA" rather than an empty
                // string; fields without an input on this form get fixed "NA" or "-Select One-"
                // values.
                cmdW.Parameters.Add("@pPhoneNo", SqlDbType.VarChar, 15).Value = txtPhoneNo.Text.Trim().Equals("") ? "NA" : txtPhoneNo.Text.Trim();
                cmdW.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                cmdW.Parameters.Add("@pPatient", SqlDbType.VarChar, 50).Value = txtPatient.Text.Trim();
                cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = dtpDOB.Value.Date;
                cmdW.Parameters.Add("@pSex", SqlDbType.VarChar, 1).Value = cmbSex.Text;
                cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctor == null ? 0 : ((DataItem)doctor).idField;
                cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pCase", SqlDbType.VarChar, 50).Value = "-Select One-";
                cmdW.Parameters.Add("@pGuardian", SqlDbType.VarChar, 50).Value = txtGuardian.Text.Trim().Equals("") ? "NA" : txtGuardian.Text.Trim();
                cmdW.Parameters.Add("@pRelation", SqlDbType.VarChar, 50).Value = "-Select One-";
                cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar, 200).Value = txtAddress.Text.Trim().Equals("") ? "NA" : txtAddress.Text.Trim();
                cmdW.Parameters.Add("@pCity", SqlDbType.VarChar, 50).Value = "NA";
                cmdW.Parameters.Add("@pPlace", SqlDbType.VarChar, 50).Value = "NA";
                cmdW.Parameters.Add("@pState", SqlDbType.VarChar, 50).Value = "-Select One-";
                cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar, 50).Value = "-Select One-";
                cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar, 50).Value = "-Select One-";
                cmdW.Parameters.Add("@pPin", SqlDbType.VarChar, 10).Value = "NA";
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar, 200).Value = txtRemarks.Text.Trim().Equals("") ? "NA" : txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pPatientType", SqlDbType.VarChar, 1).Value = "O";
                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar, 50).Value = "NA";
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt).Value = 0;
                cmdW.Parameters.Add("@pWeight", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pMobileNo", SqlDbType.VarChar, 15).Value = txtMobileNo.Text.Trim().Equals("") ? "NA" : txtMobileNo.Text.Trim();
                cmdW.ExecuteNonQuery();
                // Only a new registration advances the location counter, by storing the number
                // just used as the entry value for uRpatientNo.
                if (patientId == 0)
                {
                    cmdW.CommandText = "update_entryNo_on_locationId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 25).Value = "uRpatientNo";
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                    cmdW.ExecuteNonQuery();
                }
                // Commits the patient and the counter together; a failure in either write reaches
                // the catch and rolls both back.
                tr.Commit();
                MessageBox.Show("Patient " + txtPatientNo.Text.Trim() + " registered", "Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clears the form and fetches a fresh number for the next registration.
                clearControls();
            }
            catch (Exception ex)
            {
                if (tr != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Patient Registration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Detaches the finished or rolled-back transaction so later commands on cmdW do
                // not carry it.
                cmdW.Transaction = null;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Releases only the designer container; the two commands and the shared connection are not
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
