/*
 * Lists consultations between two dates in a read-only grid, optionally only those of one patient
 * number, with a count beneath. By default, Load sets the window to the three months ending at
 * CModule.systemDate. A Tag beginning "innerP" with a patient number widens the window to five
 * years, fills in the number and runs the search at once. Each search runs one parameterised query
 * on DbModule.con and binds the grid to a fresh table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The consultations of a period, of one patient when a number is given: date, token,
    /// patient, doctor, complaint, diagnosis and remarks. Tag "menu" (or the menu row's) opens it
    /// empty; "innerP;patientNo;patient" from another screen lists that patient's consultations
    /// at once.
    /// </summary>
    public class ConsultationSearch : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblPatientNo;
        private TextBox txtPatientNo;
        private Label lblFromDate;
        private DateTimePicker dtpFromDate;
        private Label lblToDate;
        private DateTimePicker dtpToDate;
        private Button btnSearch;
        private Button btnClose;
        private DataGridView g1;
        private Label lblTotal;

        public ConsultationSearch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPatientNo = new Label();
            this.txtPatientNo = new TextBox();
            this.lblFromDate = new Label();
            this.dtpFromDate = new DateTextPicker();
            this.lblToDate = new Label();
            this.dtpToDate = new DateTextPicker();
            this.btnSearch = new Button();
            this.btnClose = new Button();
            this.g1 = new WidthGridView();
            this.lblTotal = new Label();
            this.SuspendLayout();
            this.lblPatientNo.Text = "Patient#";
            this.lblPatientNo.Location = new System.Drawing.Point(12, 15);
            this.lblPatientNo.Size = new System.Drawing.Size(55, 20);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Location = new System.Drawing.Point(70, 12);
            this.txtPatientNo.Size = new System.Drawing.Size(100, 22);
            this.lblFromDate.Text = "From";
            this.lblFromDate.Location = new System.Drawing.Point(375, 15);
            this.lblFromDate.Size = new System.Drawing.Size(35, 20);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.CustomFormat = "dd-MM-yyyy";
            this.dtpFromDate.Location = new System.Drawing.Point(410, 12);
            this.dtpFromDate.Size = new System.Drawing.Size(100, 22);
            this.lblToDate.Text = "To";
            this.lblToDate.Location = new System.Drawing.Point(520, 15);
            this.lblToDate.Size = new System.Drawing.Size(25, 20);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.CustomFormat = "dd-MM-yyyy";
            this.dtpToDate.Location = new System.Drawing.Point(545, 12);
            this.dtpToDate.Size = new System.Drawing.Size(100, 22);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "&Search";
            this.btnSearch.Location = new System.Drawing.Point(655, 11);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(740, 11);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(12, 45);
            this.g1.Size = new System.Drawing.Size(960, 420);
            this.g1.AllowUserToAddRows = false;
            this.g1.ReadOnly = true;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Location = new System.Drawing.Point(12, 472);
            this.lblTotal.Size = new System.Drawing.Size(500, 20);
            this.Controls.AddRange(new Control[] { lblPatientNo, txtPatientNo, lblFromDate, dtpFromDate, lblToDate, dtpToDate, btnSearch, btnClose, g1, lblTotal });
            this.ClientSize = new System.Drawing.Size(984, 500);
            this.Name = "ConsultationSearch";
            this.Text = "Consultation Register";
            this.Load += new EventHandler(this.ConsultationSearch_Load);
            this.ResumeLayout(false);
        }

        private void ConsultationSearch_Load(object sender, EventArgs e)
        {
            // A null Tag becomes an empty string, which splits into one empty part, so the patient
            // branch is skipped and the form waits for input.
            string[] tag = (this.Tag ?? "").ToString().Split(';');
            dtpFromDate.Value = CModule.systemDate.AddMonths(-3);
            dtpToDate.Value = CModule.systemDate;
            // At least two parts are needed. The third part, the patient name, is not read here.
            if (tag.Length > 1 && tag[0].Equals("innerP"))
            {
                // Opened for one patient: innerP;patientNo;patient.
                txtPatientNo.Text = tag[1];
                dtpFromDate.Value = CModule.systemDate.AddYears(-5);
                // Called directly so the grid is filled before the form is first shown; e is only
                // passed along.
                btnSearch_Click(btnSearch, e);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable t = new DataTable();
            try
            {
                // An empty patient number makes the @pPatientNo='' test true, so every patient in
                // the range is listed. BETWEEN includes both end dates.
                string sql = "SELECT CONVERT(varchar,c.dutyDate,103) 'Date',c.tokenNo 'Token',p.patientNo 'Patient#',p.patient 'Patient',e.employee 'Doctor',"
                    + "c.complaint 'Complaint',c.diagnos 'Diagnosis',c.remarks 'Remarks',c.consultId "
                    + "FROM consultRegister c JOIN patients p ON c.patientId=p.patientId LEFT JOIN employees e ON c.doctorId=e.employeeId "
                    + "WHERE c.dutyDate BETWEEN @pFromDate AND @pToDate AND (@pPatientNo='' OR p.patientNo=@pPatientNo) "
                    + "ORDER BY c.dutyDate,c.consultId";
                using (SqlCommand cmd = new SqlCommand(sql, DbModule.con))
                {
                    // .Date drops the pickers' time part, so the bounds are midnight of each
                    // chosen day.
                    cmd.Parameters.AddWithValue("@pFromDate", dtpFromDate.Value.Date);
                    cmd.Parameters.AddWithValue("@pToDate", dtpToDate.Value.Date);
                    cmd.Parameters.AddWithValue("@pPatientNo", txtPatientNo.Text.Trim());
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd)) da.Fill(t);
                }
                g1.DataSource = t;
                // consultId is fetched only as the row key. Hiding it leaves the eight display
                // columns.
                g1.Columns["consultId"].Visible = false;
                lblTotal.Text = t.Rows.Count + " consultation(s)";
            }
            catch (Exception ex)
            {
                // A failure before binding leaves the grid showing its earlier rows; only the
                // message is shown.
                MessageBox.Show(ex.Message, "Consultation Register");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
