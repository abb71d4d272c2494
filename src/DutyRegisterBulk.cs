/*
 * Lists every employee for the picked date in a grid, ticking those that already have a
 * dutyRegister row that day, and saves the ticks back by replacing all of that date's rows. Load
 * opens a read command and a write command on the shared DbModule.con, then fills the grid. The
 * grid is refilled on each date change. Save deletes the date's rows and inserts one row per
 * ticked employee inside a single transaction, then reloads. Grid cells are read by index: 0
 * serial, 1 hidden employee id, 2 name, 3 session, 4 on-duty tick.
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
    /// The employee duty register (menu "Employee Duty Register" and the help centre's duty link):
    /// the employees listed for a date, those ticked saved as on duty for it in dutyRegister, in
    /// their duty session (employeesVsDutySessions, else the first).
    /// </summary>
    public class DutyRegisterBulk : Form
    {
        private IContainer components;
        private Label label1;
        private DateTextPicker dtpDate;
        private DataGridView g1;
        private Button btnSave;
        private Button btnExit;
        private SqlCommand cmdR;
        private SqlCommand cmdW;

        public DutyRegisterBulk()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void DutyRegisterBulk_Load(object sender, EventArgs e)
        {
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            this.showEmployees();
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            // cmdR stays null until Load runs, so a date change raised before then is ignored
            // rather than running a query with no command.
            if (this.cmdR != null)
            {
                this.showEmployees();
            }
        }

        /// <summary>Lists the employees, ticking those on duty on the picked date.</summary>
        private void showEmployees()
        {
            try
            {
                this.g1.Rows.Clear();
                // The session is the employee's lowest sessionId, or 1 when none exists. The last
                // column counts that employee's rows for the date, and any count above zero ticks
                // the box.
                this.cmdR.CommandText = "select e.employeeId,e.employee,isnull((select min(s.sessionId) from employeesVsDutySessions s where s.employeeId=e.employeeId),1)," +
                    "(select count(*) from dutyRegister d where d.employeeId=e.employeeId and d.dutyDate=@pDate) from employees e order by e.employee";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.Date;
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Rows were cleared first and users cannot add rows, so Count+1 numbers
                        // the rows 1, 2, 3 in the employee-name order of the query.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), Convert.ToInt32(reader[3]) > 0);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int ticked = 0;
            foreach (DataGridViewRow row in this.g1.Rows)
            {
                if (Convert.ToBoolean(row.Cells[4].Value)) ticked++;
            }
            // With nothing ticked the method returns before the delete, so this form cannot clear
            // a date to no entries.
            if (ticked == 0)
            {
                MessageBox.Show("No Employee Selected..", "Entry Missing!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The delete and all the inserts commit together. Any failure rolls them all back, so
            // the date keeps its earlier rows.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            try
            {
                // Commands on a connection with a pending transaction must be enlisted in it. The
                // Transaction property is reset to null after commit or rollback.
                this.cmdW.Transaction = tran;
                // Every row for the date is removed, so an employee who was unticked loses their
                // entry.
                this.cmdW.CommandText = "delete from dutyRegister where dutyDate=@pDate";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.Date;
                this.cmdW.ExecuteNonQuery();
                this.cmdW.CommandText = "insert into dutyRegister(employeeId,dutyDate,dutyId,dutyYfs,lmyDateId,lmyUserId,sessionId) " +
                    "values(@pEmployeeId,@pDate,1,1,getdate(),@pUserId,@pSessionId)";
                foreach (DataGridViewRow row in this.g1.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells[4].Value)) continue;
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = int.Parse(row.Cells[1].Value.ToString());
                    this.cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.Date;
                    this.cmdW.Parameters.Add("@pUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                    // The session cell can be edited, so non-numeric text makes int.Parse throw.
                    // The catch then undoes the whole save, including the delete.
                    this.cmdW.Parameters.Add("@pSessionId", SqlDbType.Int).Value = int.Parse(row.Cells[3].Value.ToString());
                    this.cmdW.ExecuteNonQuery();
                }
                tran.Commit();
                this.cmdW.Transaction = null;
                MessageBox.Show("OK..");
                this.showEmployees();
            }
            catch (Exception exception)
            {
                tran.Rollback();
                this.cmdW.Transaction = null;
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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dtpDate = new DateTextPicker();
            this.g1 = new DataGridView();
            this.btnSave = new Button();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Duty Date";
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Location = new Point(95, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(110, 20);
            this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("employeeId", "Id");
            this.g1.Columns.Add("employee", "Employee");
            this.g1.Columns.Add("sessionId", "Session");
            this.g1.Columns.Add(new DataGridViewCheckBoxColumn { Name = "onDuty", HeaderText = "On Duty" });
            this.g1.Columns[0].ReadOnly = true;
            this.g1.Columns[0].Width = 40;
            this.g1.Columns[1].Visible = false;
            this.g1.Columns[2].ReadOnly = true;
            this.g1.Columns[2].Width = 250;
            this.g1.Columns[3].Width = 60;
            this.g1.Location = new Point(12, 42);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(480, 330);
            this.btnSave.Location = new Point(336, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Location = new Point(417, 380);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(505, 415);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Name = "DutyRegisterBulk";
            this.Text = "Employee Duty Register";
            this.Load += new EventHandler(this.DutyRegisterBulk_Load);
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
