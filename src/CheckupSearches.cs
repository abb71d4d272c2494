/*
 * Lists one check-up bill line per sub-service for the chosen group, dates and optional patient
 * number, with fee and paid totals underneath. On load, the dates default to the last three months
 * and the first group is selected. A Tag with at least four semicolon fields sets the patient
 * number and group and then runs the search directly. The search handler passes the filters to SQL
 * Server as parameters, binds the grid and computes the totals from the rows it returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The check-up bills of a service group (Radiology, Minor Procedures, Other Tests) in a
    /// period, of one patient when a number is given: date, bill no, patient, service,
    /// sub-services with their results, doctor, fee and paid, with the totals. Tag "menu" (or the
    /// menu row's) opens it empty; "patientNo;patient;doctor;group" from another screen searches
    /// that patient's bills of the group at once.
    /// </summary>
    public class CheckupSearches : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblGroup;
        private ComboBox cmbGroup;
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

        public CheckupSearches()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblGroup = new Label();
            this.cmbGroup = new ComboBox();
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
            this.lblGroup.Text = "Group";
            this.lblGroup.Location = new System.Drawing.Point(12, 15);
            this.lblGroup.Size = new System.Drawing.Size(45, 20);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.Items.AddRange(new object[] { "RADIOLOGY", "MINOR PROCEDURES", "OTHER TESTS" });
            this.cmbGroup.Location = new System.Drawing.Point(60, 12);
            this.cmbGroup.Size = new System.Drawing.Size(140, 22);
            this.lblPatientNo.Text = "Patient#";
            this.lblPatientNo.Location = new System.Drawing.Point(210, 15);
            this.lblPatientNo.Size = new System.Drawing.Size(55, 20);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Location = new System.Drawing.Point(265, 12);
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
            this.Controls.AddRange(new Control[] { lblGroup, cmbGroup, lblPatientNo, txtPatientNo, lblFromDate, dtpFromDate, lblToDate, dtpToDate, btnSearch, btnClose, g1, lblTotal });
            this.ClientSize = new System.Drawing.Size(984, 500);
            this.Name = "CheckupSearches";
            this.Text = "Check-up Register";
            this.Load += new EventHandler(this.CheckupSearches_Load);
            this.ResumeLayout(false);
        }

        private void CheckupSearches_Load(object sender, EventArgs e)
        {
            // A null Tag or one like "menu" splits into fewer than four fields, so the one-patient
            // branch below is skipped.
            string[] tag = (this.Tag ?? "").ToString().Split(';');
            dtpFromDate.Value = CModule.systemDate.AddMonths(-3);
            dtpToDate.Value = CModule.systemDate;
            cmbGroup.SelectedIndex = 0;
            if (tag.Length > 3)
            {
                // Opened for one patient: patientNo;patient;doctor;group.
                txtPatientNo.Text = tag[0];
                foreach (object g in cmbGroup.Items)
                {
                    // The match is case-sensitive against the upper-cased tag group; if nothing
                    // matches, index 0 (RADIOLOGY) stays selected.
                    if (g.ToString().Equals(tag[3].ToUpper())) cmbGroup.SelectedItem = g;
                }
                // Widens the range to five years for the patient search, overriding the
                // three-month default above; this must happen before the search call.
                dtpFromDate.Value = CModule.systemDate.AddYears(-5);
                btnSearch_Click(btnSearch, e);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable t = new DataTable();
            float fee = 0, paid = 0;
            try
            {
                // A bill with three sub-services gives three rows, and each repeats the same Paid
                // subquery for the bill's demand row. An empty trimmed patient number makes
                // @pPatientNo='' true, so every patient matches.
                string sql = "SELECT CONVERT(varchar,sr.srDate,103) 'Date',sr.entryNo 'Bill No',p.patientNo 'Patient#',p.patient 'Patient',s.serviceName 'Service',"
                    + "ss.ssName 'Sub-service',sb.result 'Result',e.employee 'Doctor',sb.amount 'Fee',"
                    + "(SELECT SUM(c.amount) FROM collectionRegister c WHERE c.drId=d.drId) 'Paid',sr.srId "
                    + "FROM serviceRegister sr JOIN services s ON sr.serviceId=s.serviceId JOIN patients p ON sr.patientId=p.patientId "
                    + "JOIN serviceSub sb ON sb.srId=sr.srId LEFT JOIN subService ss ON sb.ssId=ss.ssId LEFT JOIN employees e ON sr.doctorId=e.employeeId "
                    + "LEFT JOIN demandRegister d ON d.refId=sr.srId AND d.typeId=sr.serviceId "
                    + "WHERE s.serviceGroup=@pGroup AND sr.srDate BETWEEN @pFromDate AND @pToDate AND (@pPatientNo='' OR p.patientNo=@pPatientNo) "
                    + "ORDER BY sr.srDate,sr.entryNo,sb.ssId";
                using (SqlCommand cmd = new SqlCommand(sql, DbModule.con))
                {
                    cmd.Parameters.AddWithValue("@pGroup", cmbGroup.Text);
                    cmd.Parameters.AddWithValue("@pFromDate", dtpFromDate.Value.Date);
                    cmd.Parameters.AddWithValue("@pToDate", dtpToDate.Value.Date);
                    cmd.Parameters.AddWithValue("@pPatientNo", txtPatientNo.Text.Trim());
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd)) da.Fill(t);
                }
                // A bill paid once is counted once, on its first line.
                string lastBill = "";
                // This relies on the ORDER BY keeping a bill's lines next to each other. For
                // example, lines of 200 and 300 with Paid 500 on both rows give Fee 500 and Paid
                // 500, not 1000.
                foreach (DataRow r in t.Rows)
                {
                    if (r["Fee"] != DBNull.Value) fee += float.Parse(r["Fee"].ToString());
                    if (!r["srId"].ToString().Equals(lastBill) && r["Paid"] != DBNull.Value) paid += float.Parse(r["Paid"].ToString());
                    lastBill = r["srId"].ToString();
                }
                g1.DataSource = t;
                // srId is selected only for the paid de-duplication above, so it is hidden from
                // view.
                g1.Columns["srId"].Visible = false;
                lblTotal.Text = t.Rows.Count + " line(s)   Fee: " + string.Format("{0:0.00}", fee) + "   Paid: " + string.Format("{0:0.00}", paid);
            }
            catch (Exception ex)
            {
                // On failure the grid and the total label keep the results of the previous search.
                MessageBox.Show(ex.Message, "Check-up Register");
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
