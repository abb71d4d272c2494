/*
 * Sets up a Windows form for entering new employees and listing the existing ones. On load, it
 * fills the designation and department drop-downs and the grid through two commands on the shared
 * DbModule.con: cmdR for reads and cmdW for writes. An OK click first checks that the employee
 * number is unused, then calls the save procedure, then sets the new row's status. It then clears
 * the number and name and rebuilds the grid, so the new employee appears at once.
 */
namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// New employees (the help centre's "New Employee" link): number, name, designation,
    /// department, gender, birth and joining dates saved through add_Edit_Employees, the details it
    /// takes that this screen has not given as NA, and the status On Probation; the employees listed.
    /// An empty number or name, no designation or department and an employee number already used are
    /// refused.
    /// </summary>
    public class EmployeeMaster : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtEmployeeNo;
        private Label label2;
        private TextBox txtEmployee;
        private Label label3;
        private ComboBox cmbDesignation;
        private Label label4;
        private ComboBox cmbDepartment;
        private Label label5;
        private ComboBox cmbGender;
        private Label label6;
        private DateTextPicker dtpDob;
        private Label label7;
        private DateTextPicker dtpJoining;
        private DataGridView g1;
        private Button btnOk;
        private Button btnExit;
        /// <summary>
        /// Both commands are created in the Load handler, not in the constructor, so showItems and
        /// btnOk_Click depend on Load having run.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;

        public EmployeeMaster()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void EmployeeMaster_Load(object sender, EventArgs e)
        {
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            try
            {
                this.cmdR.CommandText = "select designation from designations order by designation";
                // Each reader is closed by its using block before the next ExecuteReader, because
                // a connection without MARS allows only one open reader.
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read()) this.cmbDesignation.Items.Add(reader[0].ToString());
                }
                this.cmdR.CommandText = "select department from departments order by department";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read()) this.cmbDepartment.Items.Add(reader[0].ToString());
                }
                // Only the department is preselected. Designation stays at index -1 until the user
                // picks one, which btnOk_Click requires.
                if (this.cmbDepartment.Items.Count > 0) this.cmbDepartment.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                // A failed list load is reported, but the grid is still filled afterwards.
                MessageBox.Show(exception.Message.ToString());
            }
            this.showItems();
        }

        private void showItems()
        {
            try
            {
                // The grid is cleared first, so a reload after a save does not append duplicates.
                this.g1.Rows.Clear();
                this.cmdR.CommandText = "select e.employeeNo,e.employee,d.designation from employees e left join designations d on e.designationId=d.designationId order by e.employeeNo";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The serial number is the row count before the add plus one, so the first
                        // row gets 1 and the third gets 3. The left join keeps employees with no
                        // matching designation, and their null designation shows as an empty cell.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming makes a number or name of only spaces count as empty.
            if (this.txtEmployeeNo.Text.Trim().Equals("") || this.txtEmployee.Text.Trim().Equals("") || (this.cmbDesignation.SelectedIndex < 0) || (this.cmbDepartment.SelectedIndex < 0))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                this.cmdW.CommandType = CommandType.Text;
                this.cmdW.CommandText = "select count(*) from employees where employeeNo=@pEmployeeNo";
                // cmdW is reused across clicks, so parameters left from the last save are removed
                // first.
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 10).Value = this.txtEmployeeNo.Text.Trim();
                if (Convert.ToInt32(this.cmdW.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Duplicate Employee No", this.txtEmployeeNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Parameters are not cleared here, so the @pEmployeeNo added for the duplicate
                // check is also sent to the procedure.
                this.cmdW.CommandType = CommandType.StoredProcedure;
                this.cmdW.CommandText = "add_Edit_Employees";
                this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = 0;
                this.cmdW.Parameters.Add("@pEmployee", SqlDbType.VarChar, 50).Value = this.txtEmployee.Text.Trim();
                this.cmdW.Parameters.Add("@pDesignation", SqlDbType.VarChar, 50).Value = this.cmbDesignation.Text;
                this.cmdW.Parameters.Add("@pDepartment", SqlDbType.VarChar, 50).Value = this.cmbDepartment.Text;
                // The gender list is a fixed drop-down starting at index 0, so its text is never
                // empty. "Male" becomes "M" and "Female" becomes "F".
                this.cmdW.Parameters.Add("@pGender", SqlDbType.VarChar, 1).Value = this.cmbGender.Text.Substring(0, 1);
                // .Date drops the time of day before the value is sent as SmallDateTime.
                this.cmdW.Parameters.Add("@pDob", SqlDbType.SmallDateTime).Value = this.dtpDob.Value.Date;
                this.cmdW.Parameters.Add("@pRegDate", SqlDbType.SmallDateTime).Value = this.dtpJoining.Value.Date;
                this.cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                this.cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = 0;
                this.cmdW.Parameters.Add("@pDependents", SqlDbType.SmallInt).Value = 0;
                this.cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = 0;
                this.cmdW.Parameters.Add("@pParentId", SqlDbType.Char, 5).Value = "0";
                foreach (string na in new string[] { "@pQualification", "@pExperience", "@pRemarks", "@pCvfile", "@pCountry", "@pReligion", "@pLastName", "@pMgStatus", "@pPob",
                    "@pCitizen", "@pCivilStatus", "@pSpecialisation", "@pMiddleName", "@pRelation", "@pNof", "@pPop", "@pProof", "@pProofNo", "@pEsiNo", "@pPfNo", "@pInsNo" })
                {
                    // Each listed detail this form does not collect is sent as the text "NA".
                    this.cmdW.Parameters.Add(na, SqlDbType.VarChar).Value = "NA";
                }
                this.cmdW.ExecuteNonQuery();
                // The attendance and salary lists join on the status: he starts On Probation (1), as the status row the procedure writes for him.
                this.cmdW.CommandType = CommandType.Text;
                // statusDate is copied from the row's own joiningDate on the server. The row is
                // found by the same trimmed number the procedure received.
                this.cmdW.CommandText = "update employees set statusId=1,statusDate=joiningDate where employeeNo=@pEmployeeNo";
                // The procedure's parameters must be removed, or they would be sent with this
                // plain-text update.
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 10).Value = this.txtEmployeeNo.Text.Trim();
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // Only the number and name are blanked. The drop-downs and dates keep their values
                // for the next entry.
                this.txtEmployeeNo.Text = "";
                this.txtEmployee.Text = "";
                this.showItems();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's columns are added in the order S#, number, name and designation, which must
        /// match the order of values in showItems' Rows.Add.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtEmployeeNo = new TextBox();
            this.label2 = new Label();
            this.txtEmployee = new TextBox();
            this.label3 = new Label();
            this.cmbDesignation = new ComboBox();
            this.label4 = new Label();
            this.cmbDepartment = new ComboBox();
            this.label5 = new Label();
            this.cmbGender = new ComboBox();
            this.label6 = new Label();
            this.dtpDob = new DateTextPicker();
            this.label7 = new Label();
            this.dtpJoining = new DateTextPicker();
            this.g1 = new DataGridView();
            this.btnOk = new Button();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(90, 20);
            this.label1.Text = "Employee No";
            this.txtEmployeeNo.Location = new Point(105, 12);
            this.txtEmployeeNo.MaxLength = 10;
            this.txtEmployeeNo.Name = "txtEmployeeNo";
            this.txtEmployeeNo.Size = new Size(100, 20);
            this.label2.Location = new Point(12, 42);
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "Name";
            this.txtEmployee.Location = new Point(105, 39);
            this.txtEmployee.MaxLength = 50;
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.Size = new Size(250, 20);
            this.label3.Location = new Point(12, 69);
            this.label3.Size = new Size(90, 20);
            this.label3.Text = "Designation";
            this.cmbDesignation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDesignation.Location = new Point(105, 66);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new Size(250, 21);
            this.label4.Location = new Point(12, 96);
            this.label4.Size = new Size(90, 20);
            this.label4.Text = "Department";
            this.cmbDepartment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDepartment.Location = new Point(105, 93);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.Size = new Size(250, 21);
            this.label5.Location = new Point(12, 123);
            this.label5.Size = new Size(90, 20);
            this.label5.Text = "Gender";
            this.cmbGender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGender.Items.AddRange(new object[] { "Male", "Female" });
            this.cmbGender.Location = new Point(105, 120);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.SelectedIndex = 0;
            this.cmbGender.Size = new Size(100, 21);
            this.label6.Location = new Point(12, 150);
            this.label6.Size = new Size(90, 20);
            this.label6.Text = "Date of Birth";
            this.dtpDob.CustomFormat = "dd/MM/yyyy";
            this.dtpDob.Format = DateTimePickerFormat.Custom;
            this.dtpDob.Location = new Point(105, 147);
            this.dtpDob.Name = "dtpDob";
            this.dtpDob.Size = new Size(110, 20);
            this.label7.Location = new Point(225, 150);
            this.label7.Size = new Size(80, 20);
            this.label7.Text = "Joining Date";
            this.dtpJoining.CustomFormat = "dd/MM/yyyy";
            this.dtpJoining.Format = DateTimePickerFormat.Custom;
            this.dtpJoining.Location = new Point(305, 147);
            this.dtpJoining.Name = "dtpJoining";
            this.dtpJoining.Size = new Size(110, 20);
            this.btnOk.Location = new Point(420, 145);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("employeeNo", "Employee No");
            this.g1.Columns.Add("employee", "Name");
            this.g1.Columns.Add("designation", "Designation");
            this.g1.Columns[0].Width = 40;
            this.g1.Columns[2].Width = 200;
            this.g1.Location = new Point(12, 180);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(483, 230);
            this.btnExit.Location = new Point(420, 418);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(508, 453);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEmployeeNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEmployee);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbDesignation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbDepartment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbGender);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtpDob);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpJoining);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnExit);
            this.Name = "EmployeeMaster";
            this.Text = "Employee Master";
            this.Load += new EventHandler(this.EmployeeMaster_Load);
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
