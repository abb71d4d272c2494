/*
 * Exercises the attendance register screen against the database. porters makes one staff
 * designation with three payroll porters per run, and withRegister opens the screen from the main
 * form while a timer records and closes any modal form a handler shows. Each test marks, saves,
 * searches, edits or removes a day, then reads attendanceMaster and attendanceSub directly. Each
 * test uses its own date, so saved days do not meet.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The attendance register, opened from its menu row: a day's attendance of a designation is
    /// marked and saved; a day with nothing marked is refused.
    /// </summary>
    [Collection("Start")]
    public class EmpAttendanceRrTests
    {
        StartFixture start;
        /// <summary>
        /// Next(100, 999) yields 100 to 998, and this run string tags the designation and employee
        /// numbers made here.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();
        static readonly string designation = "Porter " + run;
        static readonly int year = DateTime.Now.Year;

        public EmpAttendanceRrTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A staff designation (select_designations_all lists ids above 10 only) with three
        /// porters on the payroll of the first working company.
        /// </summary>
        static void porters()
        {
            // The designation is made once per run, so tests after the first reuse the same three
            // porters.
            if (scalar("select count(*) from designations where designation=@p0", designation) != "0") return;
            // TEMP rows are inserted until the identity reaches 10, so the designation gets an id
            // above 10. Counting up by one from an empty table, TEMP takes 1 to 10 and the
            // porters' designation takes 11.
            while (float.Parse(scalar("insert into designations(designation,acronym,ftype) values('TEMP','T','S'); select @@IDENTITY")) < 10)
            {
            }
            scalar("insert into designations(designation,acronym,ftype) values(@p0,'PR','S')", designation);
            string dId = scalar("select designationId from designations where designation=@p0", designation);
            string wc = scalar("select min(wcompanyId) from woCompanies");
            // Run 417 gives PorterA, PorterB and PorterC numbered PA417, PB417 and PC417, with
            // slNo 1 to 3. Later tests rely on these numbers and this order.
            for (int i = 0; i < 3; i++)
            {
                scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,wcompanyId) values(@p0,@p1,@p2,@p3,2,'NA','Y',@p4)",
                    "Porter" + "ABC"[i], "P" + "ABC"[i] + run, dId, i + 1, wc);
            }
        }

        static void withRegister(List<string> boxes, Action<Form> job)
        {
            // A Windows Forms timer ticks on the UI thread while a modal dialog runs its loop. It
            // records each modal form's Text and closes it, so a handler's dialog does not stall
            // the test. OpenForms is copied with ToList because closing forms changes it during
            // the loop.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal) { boxes.Add(f.Text); f.Close(); }
                }
            };
            closer.Start();
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form register = main.openForm("Attendance Register;EmpAttendanceRr;705;menu");
                    Assert.NotNull(register);
                    // The register and main form close even if job throws, and the outer finally
                    // stops the timer so it cannot close forms of later tests.
                    try
                    {
                        job(register);
                    }
                    finally
                    {
                        register.Close();
                        main.Close();
                    }
                }
            }
            finally
            {
                closer.Stop();
            }
        }

        [Fact]
        public void ADesignationsDayIsMarkedAndSaved()
        {
            Assert.Equal("Y", start.startResult);
            porters();
            List<string> boxes = new List<string>();
            DateTime day = new DateTime(year, 2, 2);
            withRegister(boxes, register =>
            {
                get<DateTimePicker>(register, "dtpDate").Value = day;
                ComboBox cmbDesignation = get<ComboBox>(register, "cmbDesignation");
                // Choosing the designation fills g1 with its employees.
                cmbDesignation.SelectedIndex = cmbDesignation.Items.IndexOf(designation);
                DataGridView g1 = get<DataGridView>(register, "g1");
                // One row beyond the three porters is left out of the count.
                Assert.Equal(3, g1.RowCount - 1);
                // Present marks every row P, and then only the third row is set to A before Ok
                // saves the day.
                call(register, "btnPresent_Click", get<Button>(register, "btnPresent"));
                g1.Rows[2].Cells[5].Value = "A";
                call(register, "btnOk_Click", get<Button>(register, "btnOk"));
            });
            Assert.Contains("[Daily/Monthly Attendance]", boxes);
            // The marks are read ordered by employee number, so PA, PB and PC give P, P and A,
            // concatenated as PPA.
            SqlCommand cmd = new SqlCommand("select sb.present from attendanceSub sb join attendanceMaster am on sb.amId=am.amId " +
                "join employees e on sb.employeeId=e.employeeId join designations d on e.designationId=d.designationId where d.designation=@p0 and am.fdate=@p1 order by e.employeeNo", DbModule.con);
            cmd.Parameters.AddWithValue("@p0", designation);
            cmd.Parameters.AddWithValue("@p1", day);
            string marks = "";
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read()) marks += dr[0].ToString();
            }
            Assert.Equal("PPA", marks);
        }

        /// <summary>
        /// A labourer and a staff member made in Employee Master (department and status as the screen
        /// saves them) are listed under [Labourer] and [Staff] and marked present there.
        /// </summary>
        [Fact]
        public void EmployeesMadeInEmployeeMasterAreMarkedPresentByLabourerAndByStaff()
        {
            Assert.Equal("Y", start.startResult);
            string[] types = { "L", "S" }, combo = { "[Labourer]", "[Staff]" };
            List<string> boxes = new List<string>();
            for (int i = 0; i < 2; i++)
            {
                // This local designation hides the static field and is made with ftype L or S, so
                // the new employee lands under [Labourer] or [Staff].
                string designation = "Mason " + types[i] + run, empNo = "M" + types[i] + run;
                scalar("insert into designations(designation,acronym,ftype) values(@p0,'MA',@p1)", designation, types[i]);
                // Employee Master is given only a number, a name and a designation. The status and
                // department checked next are those the screen sets on its own.
                Screens.withScreen("Employee Master;EmployeeMaster;24;normal", boxes, master =>
                {
                    get<TextBox>(master, "txtEmployeeNo").Text = empNo;
                    get<TextBox>(master, "txtEmployee").Text = "Mason " + types[i];
                    get<ComboBox>(master, "cmbDesignation").Text = designation;
                    call(master, "btnOk_Click", get<Button>(master, "btnOk"));
                });
                Assert.Equal("On Probation", scalar("select s.statuse from employees e join empStatus s on e.statusId=s.statusId where e.employeeNo=@p0", empNo));
                Assert.Equal("MEDICAL", scalar("select d.department from employees e join departments d on e.deptId=d.deptId where e.employeeNo=@p0", empNo));
                DateTime day = new DateTime(year, 3, 4 + i);
                withRegister(boxes, register =>
                {
                    get<DateTimePicker>(register, "dtpDate").Value = day;
                    ComboBox cmbDesignation = get<ComboBox>(register, "cmbDesignation");
                    cmbDesignation.SelectedIndex = cmbDesignation.Items.IndexOf(combo[i]);
                    DataGridView g1 = get<DataGridView>(register, "g1");
                    // Single throws unless exactly one row carries the new employee number, so a
                    // double listing fails here.
                    DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && r.Cells[2].Value.ToString() == empNo);
                    row.Cells[5].Value = "P";
                    call(register, "btnOk_Click", get<Button>(register, "btnOk"));
                });
                // The saved day must carry the same ftype as the employee's designation, L or S.
                Assert.Equal("P", scalar("select sb.present from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on sb.employeeId=e.employeeId " +
                    "where e.employeeNo=@p0 and am.fdate=@p1 and am.ftype=@p2", empNo, day, types[i]));
            }
            Assert.DoesNotContain("[Duplicate Entry]", boxes);
        }

        /// <summary>
        /// A day saved, the screen cleared, then the day listed again by Search [day] as marked, and
        /// a line changed from P to A saved by Edit.
        /// </summary>
        [Fact]
        public void ASavedDayIsListedBySearchAndALineEdited()
        {
            Assert.Equal("Y", start.startResult);
            porters();
            List<string> boxes = new List<string>();
            DateTime day = new DateTime(year, 2, 5);
            withRegister(boxes, register =>
            {
                ComboBox cmbDesignation = get<ComboBox>(register, "cmbDesignation");
                DataGridView g1 = get<DataGridView>(register, "g1");
                get<DateTimePicker>(register, "dtpDate").Value = day;
                cmbDesignation.SelectedIndex = cmbDesignation.Items.IndexOf(designation);
                call(register, "btnPresent_Click", get<Button>(register, "btnPresent"));
                call(register, "btnOk_Click", get<Button>(register, "btnOk"));
                // After Clear, the designation and date are set again so that Search lists the
                // saved day rather than an empty one.
                call(register, "btnClear_Click", get<Button>(register, "btnClear"));
                cmbDesignation.SelectedIndex = cmbDesignation.Items.IndexOf(designation);
                get<DateTimePicker>(register, "dtpDate").Value = day;
                get<Button>(register, "btnSearch").PerformClick();
                Assert.Equal("P", g1.Rows[2].Cells[5].Value.ToString());
                // The cell is made current and clicked before its value is changed, as a user's
                // click would precede the edit.
                g1.CurrentCell = g1.Rows[2].Cells[5];
                call(register, "g1_CellClick", g1, new DataGridViewCellEventArgs(5, 2));
                g1.Rows[2].Cells[5].Value = "A";
                get<Button>(register, "btnEdit").PerformClick();
            });
            // Row 2 is the third porter, PC plus run, whose saved mark must now read A.
            Assert.Equal("A", scalar("select sb.present from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on sb.employeeId=e.employeeId " +
                "where e.employeeNo=@p0 and am.fdate=@p1", "PC" + run, day));
        }

        /// <summary>A saved day listed again by its designation is removed whole by Remove.</summary>
        [Fact]
        public void ASavedDayIsRemoved()
        {
            Assert.Equal("Y", start.startResult);
            porters();
            List<string> boxes = new List<string>();
            DateTime day = new DateTime(year, 2, 6);
            withRegister(boxes, register =>
            {
                ComboBox cmbDesignation = get<ComboBox>(register, "cmbDesignation");
                DataGridView g1 = get<DataGridView>(register, "g1");
                get<DateTimePicker>(register, "dtpDate").Value = day;
                cmbDesignation.SelectedIndex = cmbDesignation.Items.IndexOf(designation);
                call(register, "btnPresent_Click", get<Button>(register, "btnPresent"));
                call(register, "btnOk_Click", get<Button>(register, "btnOk"));
                // The designation handler is called directly, with the Search button as sender, to
                // list the day just saved.
                call(register, "cmbDesignation_SelectedIndexChanged", get<Button>(register, "btnSearch"));
                g1.CurrentCell = g1.Rows[0].Cells[5];
                call(register, "g1_CellClick", g1, new DataGridViewCellEventArgs(5, 0));
                get<Button>(register, "btnRemove").PerformClick();
            });
            Assert.Equal("0", scalar("select count(*) from attendanceMaster am join designations d on am.dsgnOrEmpId=d.designationId where d.designation=@p0 and am.fdate=@p1 and am.ftype='D'", designation, day));
            // No attendanceSub row of porter PA may be left without its attendanceMaster row.
            Assert.Equal("0", scalar("select count(*) from attendanceSub sb join employees e on sb.employeeId=e.employeeId where e.employeeNo=@p0 and sb.amId not in(select amId from attendanceMaster)", "PA" + run));
        }

        /// <summary>
        /// A porter paid in January and in February: the duty-cum-payment detail for February
        /// lists February's pay alone, as the master row does.
        /// </summary>
        [Fact]
        public void ThePaymentDetailOfAMonthHoldsThatMonthsPayAlone()
        {
            Assert.Equal("Y", start.startResult);
            porters();
            string head = "BASIC D" + run, empNo = "PB" + run;
            value("insert into salaryHeads(salaryHead,payment,slNo,frequencyId) values(@p0,'Y',1,1)", head);
            string shId = scalar("select shId from salaryHeads where salaryHead=@p0", head);
            string empId = scalar("select employeeId from employees where employeeNo=@p0", empNo);
            int[] months = { 1, 2 }, pay = { 1000, 1200 };
            for (int i = 0; i < 2; i++)
            {
                // Each slip is dated the 15th, so January's falls outside the February range
                // searched below and February's falls inside it.
                string srcId = scalar("insert into salarySlipMaster(entryNo,fdate,employeeId) values(@p0,@p1,@p2); select @@IDENTITY", "SD" + months[i] + run, new DateTime(year, months[i], 15), empId);
                value("insert into salarySlipSub2(srcId,employeeId,shId,amount) values(@p0,@p1,@p2,@p3)", srcId, empId, shId, pay[i]);
            }
            List<string> boxes = new List<string>();
            string detail = null;
            withRegister(boxes, register =>
            {
                get<TextBox>(register, "txtEmpNo4").Text = empNo;
                // 1 to 28 February holds the 15th in any year, so it fits leap years too.
                get<DateTextPicker>(register, "dtpFrom4").Value = new DateTime(year, 2, 1);
                get<DateTextPicker>(register, "dtpTo4").Value = new DateTime(year, 2, 28);
                call(register, "btnSearch4_Click", get<Button>(register, "btnSearch4"));
                DataGridView g4 = get<DataGridView>(register, "g4");
                g4.CurrentCell = g4.Rows[0].Cells[1];
                call(register, "g4_CellClick", g4, new DataGridViewCellEventArgs(1, 0));
                DataGridView g43 = get<DataGridView>(register, "g43");
                // Single requires exactly one detail line for the test's salary head.
                detail = g43.Rows.Cast<DataGridViewRow>().Where(r => head.Equals(r.Cells[1].Value)).Select(r => r.Cells[2].Value.ToString()).Single();
            });
            // 1200 is February's pay alone. If January's were added as well, the detail would read
            // 2200.
            Assert.Equal(1200f, float.Parse(detail));
        }

        /// <summary>
        /// The monthly chart searched with the month left at -Select One- tells the user the search
        /// failed, rather than leaving the chart of the last search on screen without a word.
        /// </summary>
        [Fact]
        public void AMonthlyChartSearchThatFailsSaysSo()
        {
            Assert.Equal("Y", start.startResult);
            porters();
            List<string> boxes = new List<string>();
            withRegister(boxes, register =>
            {
                ComboBox cmbDesignation3 = get<ComboBox>(register, "cmbDesignation3");
                ComboBox cmbMonth3 = get<ComboBox>(register, "cmbMonth3");
                cmbDesignation3.SelectedIndex = cmbDesignation3.Items.IndexOf(designation);
                // Only the month is left unset, so the failure comes from the month alone.
                cmbMonth3.SelectedIndex = cmbMonth3.Items.IndexOf("-Select One-");
                call(register, "btnSearch3_Click", get<Button>(register, "btnSearch3"));
            });
            Assert.Contains("Search Error!", boxes);
        }

        [Fact]
        public void ADayWithNothingMarkedIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            porters();
            List<string> boxes = new List<string>();
            DateTime day = new DateTime(year, 2, 3);
            withRegister(boxes, register =>
            {
                get<DateTimePicker>(register, "dtpDate").Value = day;
                ComboBox cmbDesignation = get<ComboBox>(register, "cmbDesignation");
                cmbDesignation.SelectedIndex = cmbDesignation.Items.IndexOf(designation);
                // Ok is clicked without Present, so no row has been marked.
                call(register, "btnOk_Click", get<Button>(register, "btnOk"));
            });
            Assert.Contains("[Attendance Cart is Empty!]", boxes);
            // The refusal must also leave no attendance lines for the designation on that day.
            Assert.Equal("0", scalar("select count(*) from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on sb.employeeId=e.employeeId " +
                "join designations d on e.designationId=d.designationId where d.designation=@p0 and am.fdate=@p1", designation, day));
        }
    }
}
