using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The salary bill of the staff screen (SalarySlip, Tag "staf"), opened from its menu row:
    /// three clerks' January attendance gives their bill, which is saved, checked, over-checked,
    /// approved and passed, paid in cash and printed as payroll and payslips (PDF) and .xls, and is
    /// not listed again for January; a month without attendance gives an empty bill, which is refused.
    /// </summary>
    [Collection("Start")]
    public class SalarySlipTests
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();
        static readonly string designation = "Clerk " + run;
        static readonly string[] empNos = { "A" + run, "B" + run, "C" + run };
        static readonly int year = DateTime.Now.Year;

        public SalarySlipTests(StartFixture fixture)
        {
            start = fixture;
        }

        static int exec(string sql, params object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, DbModule.con);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// A staff designation, three employees on Basic 15000 less PF 1200, and their January
        /// attendance: A present all 31 days, B 15 days and a morning, C 10 days and 21 absent.
        /// </summary>
        static void clerksWithJanuaryAttendance()
        {
            withJanuaryAttendance(designation, "S", empNos, "");
        }

        /// <summary>The same for any designation, its type (S staff, L labourer) and employees, heads named with the suffix.</summary>
        static void withJanuaryAttendance(string designation, string ftype, string[] empNos, string suffix, int basicPay = 15000)
        {
            if (scalar("select count(*) from designations where designation=@p0", designation) != "0") return;
            exec("insert into designations(designation,acronym,ftype) values(@p0,'CL',@p1)", designation, ftype);
            string dId = scalar("select designationId from designations where designation=@p0", designation);
            exec("insert into salaryHeads(salaryHead,payment,slNo,frequencyId) values(@p0,'Y',1,1)", "BASIC " + run + suffix);
            exec("insert into salaryHeads(salaryHead,payment,slNo,frequencyId) values(@p0,'N',2,1)", "PF " + run + suffix);
            string basic = scalar("select shId from salaryHeads where salaryHead=@p0", "BASIC " + run + suffix);
            string pf = scalar("select shId from salaryHeads where salaryHead=@p0", "PF " + run + suffix);
            for (int i = 0; i < 3; i++)
            {
                exec("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,deptId) values(@p0,@p1,@p2,@p3,2,'NA','Y',1)",
                    "Clerk" + "ABC"[i], empNos[i], dId, i + 1);
                string eId = scalar("select employeeId from employees where employeeNo=@p0", empNos[i]);
                exec("insert into salaryMaster(wef,employeeId,cyUserId,lmyUserId,lmydateId) values(@p0,@p1,1,1,0)", new DateTime(year - 1, 12, 1), eId);
                string smId = scalar("select max(smId) from salaryMaster where employeeId=@p0", eId);
                exec("insert into salarySub(smId,shId,amount) values(@p0,@p1,@p2)", smId, basic, basicPay);
                exec("insert into salarySub(smId,shId,amount) values(@p0,@p1,1200)", smId, pf);
            }
            for (int day = 1; day <= 31; day++)
            {
                DateTime d = new DateTime(year, 1, day);
                exec("insert into attendanceMaster(fdate,dsgnOrEmpId,ftype,cyUserId,lmyUserId,lmyDateId,firmId,remarks) values(@p0,@p1,'D',1,1,0,1,'NA')", d, dId);
                string amId = scalar("select amId from attendanceMaster where fdate=@p0 and dsgnOrEmpId=@p1 and ftype='D'", d, dId);
                string[] present = { "P", day <= 15 ? "P" : (day == 16 ? "M" : "A"), day <= 10 ? "P" : "A" };
                for (int i = 0; i < 3; i++)
                {
                    string eId = scalar("select employeeId from employees where employeeNo=@p0", empNos[i]);
                    exec("insert into attendanceSub(amId,employeeId,present,overtime,present2,wcompanyId) values(@p0,@p1,@p2,0,0,0)", amId, eId, present[i]);
                }
            }
        }

        /// <summary>
        /// Opens the staff bill from its menu row inside the main window, with the clerks picked,
        /// and works out the bill of the month (0 = January); the message boxes that come up are
        /// closed and their titles kept in boxes.
        /// </summary>
        static void withBill(int month, List<string> boxes, Action<Form> job)
        {
            withBill(month, boxes, job, "Prepare Salary to Staff;SalarySlip;705;staf", designation);
        }

        static void withBill(int month, List<string> boxes, Action<Form> job, string menuRow, string designation)
        {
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
                    Form bill = main.openForm(menuRow);
                    Assert.NotNull(bill);
                    try
                    {
                        get<ComboBox>(bill, "cmbWcompany").SelectedIndex = 0;
                        get<ComboBox>(bill, "cmbDesignation").Text = designation;
                        get<NumericUpDown>(bill, "nudYear").Value = year;
                        ComboBox cmbMonth = get<ComboBox>(bill, "cmbMonth");
                        cmbMonth.SelectedIndex = month == 0 ? 1 : 0;
                        cmbMonth.SelectedIndex = month;
                        job(bill);
                    }
                    finally
                    {
                        bill.Close();
                        main.Close();
                    }
                }
            }
            finally
            {
                closer.Stop();
            }
        }

        /// <summary>A later stage: the approver's Emp No (the second clerk), Approved, then the stage's button.</summary>
        static void stage(Form bill, string n, string handler, string button, string approver = null)
        {
            approver = approver ?? empNos[1];
            ComboBox cmbEmpNo = get<ComboBox>(bill, "cmbEmpNo" + n);
            if (!cmbEmpNo.Items.Contains(approver)) cmbEmpNo.Items.Add(approver);
            cmbEmpNo.Text = approver;
            get<RadioButton>(bill, "optApproved" + n).Checked = true;
            call(bill, handler, get<Button>(bill, button));
        }

        /// <summary>The bill's row in a list of bills, clicked.</summary>
        static void pickBill(Form bill, string grid, string handler, string entryNo)
        {
            DataGridView g = get<DataGridView>(bill, grid);
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value ?? "").ToString().StartsWith(entryNo)));
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(bill, handler, g, new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, row.Index));
        }

        [Fact]
        public void JanuaryAttendanceGivesTheClerksBillWhichPassesItsApprovalsIsPaidAndPrinted()
        {
            Assert.Equal("Y", start.startResult);
            clerksWithJanuaryAttendance();
            // The bill lists of the later stages show bills of known users: the administrator logs in.
            Assert.True(new Login().logIn("admin", "a", 1));
            List<string> boxes = new List<string>();
            string entryNo = "SB" + run;
            withBill(0, boxes, bill =>
            {
                DataGridView g1 = get<DataGridView>(bill, "g1");
                DataGridView g2 = get<DataGridView>(bill, "g2");
                // Three employees and the trailing row; gross for the days on duty, PF deducted.
                Assert.Equal(4, g1.RowCount);
                Assert.Equal(new[] { "15000.00", "7500.00", "4838.71" }, Enumerable.Range(0, 3).Select(i => g1.Rows[i].Cells[8].Value.ToString()));
                Assert.Equal(new[] { "31", "15.5", "10" }, Enumerable.Range(0, 3).Select(i => g1.Rows[i].Cells[11].Value.ToString()));
                Assert.Equal("21", g1.Rows[2].Cells[14].Value.ToString());
                Assert.Equal("27338.71", g2.Columns[8].HeaderText);
                Assert.Equal("3600.00", g2.Columns[9].HeaderText);
                Assert.Equal("23738.71", g2.Columns[10].HeaderText);

                get<CheckBox>(bill, "chkAuto").Checked = false;
                get<TextBox>(bill, "txtEntryNo").Text = entryNo;
                get<ComboBox>(bill, "cmbEmpNo").Text = empNos[0];
                call(bill, "btnAdd_Click", get<Button>(bill, "btnAdd"));
                Assert.Equal("23738.71", scalar("select convert(varchar,cast(netBill as decimal(12,2))) from salarySlipMaster where entryNo=@p0", entryNo));
                Assert.Equal("January/" + year, scalar("select monthYear from salarySlipMaster where entryNo=@p0", entryNo));
                Assert.Equal("3", scalar("select count(*) from salarySlipSub b join salarySlipMaster m on b.srcId=m.srcId where m.entryNo=@p0", entryNo));
                Assert.Equal("Created", scalar("select s.fstatus from salarySlipMaster m join prStatus s on m.statusId=s.statusId where m.entryNo=@p0", entryNo));

                // The checking stage: the checker approves, the bill becomes Checked.
                ComboBox cmbEmpNo2 = get<ComboBox>(bill, "cmbEmpNo2");
                cmbEmpNo2.Items.Add(empNos[1]);
                cmbEmpNo2.Text = empNos[1];
                get<RadioButton>(bill, "optApproved2").Checked = true;
                call(bill, "btnAddChecking_Click", get<Button>(bill, "btnAddChecking"));
                Assert.Equal("Checked", scalar("select s.fstatus from salarySlipMaster m join prStatus s on m.statusId=s.statusId where m.entryNo=@p0", entryNo));
                Assert.Equal("1", scalar("select count(*) from salarySlipCheckingSub c join salarySlipMaster m on c.srcId=m.srcId where m.entryNo=@p0 and c.approved='Y'", entryNo));

                // Over-checking, approval and passing (the bill picked from the list of tab 5).
                stage(bill, "3", "btnAddOverChecking_Click", "btnAddOverChecking");
                stage(bill, "4", "btnApproval_Click", "btnAddApproval");
                Assert.Equal("4", scalar("select statusId from salarySlipMaster where entryNo=@p0", entryNo));
                call(bill, "btnSearch5_Click", get<Button>(bill, "btnSearch5"));
                pickBill(bill, "g5", "g5_CellClick", entryNo);
                stage(bill, "5", "btnOk5_Click", "btnOk5");
                Assert.Equal("5", scalar("select statusId from salarySlipMaster where entryNo=@p0", entryNo));

                // Paid in cash from tab 6 on today's date (the payment date must be today's and lie
                // in the financial year, so the firm's year is today's here), then found as paid and
                // printed as payroll, payslips and .xls.
                DateTime finYear = CModule.beginFinYear;
                CModule.beginFinYear = new DateTime(CModule.systemDate.Month > 3 ? CModule.systemDate.Year : CModule.systemDate.Year - 1, 4, 1);
                try
                {
                    call(bill, "btnSearch6_Click", get<Button>(bill, "btnSearch6"));
                    pickBill(bill, "g6", "g6_CellClick", entryNo);
                    get<DateTimePicker>(bill, "dtpDate6").Value = CModule.systemDate;
                    call(bill, "btnOK6_Click", get<Button>(bill, "btnOK6"));
                }
                finally { CModule.beginFinYear = finYear; }
                Assert.Equal("Payment Made", scalar("select s.fstatus from salarySlipMaster m join prStatus s on m.statusId=s.statusId where m.entryNo=@p0", entryNo));
                // The payment's journal line: the net bill paid (the employees are listed through their department), debiting the salary account.
                Assert.Equal("23738.71", scalar("select convert(varchar,cast(sum(j.amount) as decimal(12,2))) from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId where s.entryNo=@p0 and a.account='SALARY A/C'", "Vr#:" + entryNo));
                get<TextBox>(bill, "txtEntryNo6").Text = entryNo;
                call(bill, "btnSearch6_Click", get<Button>(bill, "btnEntryNoSearch6"));
                string media = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                foreach (string file in new[] { "payBill.pdf", "paySlip.pdf", "payBill.xls" }) System.IO.File.Delete(media + file);
                foreach (string print in new[] { "btnPrint6", "btnPrintPayslip6", "btnExcel6" })
                    call(bill, print + "_Click", get<Button>(bill, print));
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(media + "payBill.pdf"));
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(media + "paySlip.pdf"));
                Assert.True(new System.IO.FileInfo(media + "payBill.xls").Length > 0);

                // Drawn for January, the clerks are not listed again for January.
                ComboBox cmbMonth = get<ComboBox>(bill, "cmbMonth");
                cmbMonth.SelectedIndex = 1;
                cmbMonth.SelectedIndex = 0;
                Assert.Equal(1, g1.RowCount);
            });
            Assert.DoesNotContain("Empty Paybill Cart!", boxes);
        }

        /// <summary>
        /// A labourers' bill prepared by a user whose employee holds PAYROLL FINAL APPROVAL: the
        /// screen keeps its Final Approval page and names him there, its Approved and Rejected in
        /// sight, and the bill goes through
        /// checking, over-checking, approval and final approval to payment, which posts its line.
        /// </summary>
        [Fact]
        public void ALabourersBillGoesThroughItsFinalApprovalToPayment()
        {
            Assert.Equal("Y", start.startResult);
            string labour = "Mason " + run, payer = "PY" + run, entryNo = "SL" + run;
            string[] labourers = { "LA" + run, "LB" + run, "LC" + run };
            withJanuaryAttendance(labour, "L", labourers, "L");
            exec("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,deptId) values('Paymaster',@p0,1,9,2,'NA','N',1)", payer);
            exec("insert into users(usar,pazword,accId) select @p0,pazword,(select employeeId from employees where employeeNo=@p1) from users where usar='staff'", "pay" + run, payer);
            exec("insert into userPermissions(userId,permissionId) select userId,permissionId from users, permissionss where usar=@p0 and permission in('PAYROLL PREPARATION','PAYROLL FINAL APPROVAL')", "pay" + run);
            Assert.True(new Login().logIn("pay" + run, "s", 1));
            List<string> boxes = new List<string>();
            try
            {
                withBill(0, boxes, bill =>
                {
                    Assert.Contains(get<TabPage>(bill, "tabPage5"), get<TabControl>(bill, "tab").TabPages.Cast<TabPage>());
                    Assert.Equal(payer, get<ComboBox>(bill, "cmbEmpNo5").Text);
                    // Its Approved and Rejected lie within the window, clear of its help line.
                    foreach (string opt in new[] { "optApproved5", "optRejected5" })
                        Assert.True(get<RadioButton>(bill, opt).Right < 1000 && !get<RadioButton>(bill, opt).Bounds.IntersectsWith(get<Label>(bill, "lblHelp5").Bounds), opt);
                    Assert.Equal(4, get<DataGridView>(bill, "g1").RowCount);
                    get<CheckBox>(bill, "chkAuto").Checked = false;
                    get<TextBox>(bill, "txtEntryNo").Text = entryNo;
                    get<ComboBox>(bill, "cmbEmpNo").Text = payer;
                    call(bill, "btnAdd_Click", get<Button>(bill, "btnAdd"));
                    stage(bill, "2", "btnAddChecking_Click", "btnAddChecking", payer);
                    stage(bill, "3", "btnAddOverChecking_Click", "btnAddOverChecking", payer);
                    stage(bill, "4", "btnApproval_Click", "btnAddApproval", payer);
                    call(bill, "btnSearch5_Click", get<Button>(bill, "btnSearch5"));
                    pickBill(bill, "g5", "g5_CellClick", entryNo);
                    stage(bill, "5", "btnOk5_Click", "btnOk5", payer);
                    Assert.Equal("5", scalar("select statusId from salarySlipMaster where entryNo=@p0", entryNo));
                    DateTime finYear = CModule.beginFinYear;
                    CModule.beginFinYear = new DateTime(CModule.systemDate.Month > 3 ? CModule.systemDate.Year : CModule.systemDate.Year - 1, 4, 1);
                    try
                    {
                        call(bill, "btnSearch6_Click", get<Button>(bill, "btnSearch6"));
                        pickBill(bill, "g6", "g6_CellClick", entryNo);
                        get<DateTimePicker>(bill, "dtpDate6").Value = CModule.systemDate;
                        call(bill, "btnOK6_Click", get<Button>(bill, "btnOK6"));
                    }
                    finally { CModule.beginFinYear = finYear; }
                }, "Prepare Salary to Labourer;SalarySlip;705;lab", labour);
            }
            finally { Assert.True(new Login().logIn("admin", "a", 1)); }
            Assert.Equal("Payment Made", scalar("select s.fstatus from salarySlipMaster m join prStatus s on m.statusId=s.statusId where m.entryNo=@p0", entryNo));
            // A labourer's rate is a day's: 15000 for each of 56.5 days, less 3 x 1200.
            Assert.Equal("843900.00", scalar("select convert(varchar,cast(sum(j.amount) as decimal(12,2))) from journal j join sources s on j.srcId=s.srcId where s.entryNo=@p0", "Vr#:" + entryNo));
        }

        /// <summary>
        /// The second of three typists marked N (kept pending) before Add: the bill is saved with the
        /// other two's gross and net (15000 + 4838.71, less 1200 each).
        /// </summary>
        [Fact]
        public void AnEmployeeMarkedNIsLeftOutOfTheBillsTotals()
        {
            Assert.Equal("Y", start.startResult);
            string typist = "Typist " + run, entryNo = "SN" + run;
            string[] typists = { "TA" + run, "TB" + run, "TC" + run };
            withJanuaryAttendance(typist, "S", typists, "T");
            withBill(0, new List<string>(), bill =>
            {
                DataGridView g1 = get<DataGridView>(bill, "g1");
                g1.CurrentCell = g1.Rows[1].Cells[2];
                g1.BeginEdit(true);
                g1.EditingControl.Text = "N";
                g1.EndEdit();
                get<CheckBox>(bill, "chkAuto").Checked = false;
                get<TextBox>(bill, "txtEntryNo").Text = entryNo;
                get<ComboBox>(bill, "cmbEmpNo").Text = typists[0];
                call(bill, "btnAdd_Click", get<Button>(bill, "btnAdd"));
            }, "Prepare Salary to Staff;SalarySlip;705;staf", typist);
            Assert.Equal("19838.71 17438.71", scalar("select convert(varchar,cast(grossBill as decimal(12,2)))+' '+convert(varchar,cast(netBill as decimal(12,2))) from salarySlipMaster where entryNo=@p0", entryNo));
        }

        /// <summary>
        /// Three managers on Basic 150001 (the same days as the clerks): the bill's totals keep their
        /// cents, 150001 + 75000.50 + 48387.42 gross and that less 3 x 1200 net.
        /// </summary>
        [Fact]
        public void ABillOfSeveralHundredThousandTotalsToTheCent()
        {
            Assert.Equal("Y", start.startResult);
            string manager = "Manager " + run;
            withJanuaryAttendance(manager, "S", new[] { "MA" + run, "MB" + run, "MC" + run }, "M", 150001);
            withBill(0, new List<string>(), bill =>
            {
                Assert.Equal("273388.92", get<DataGridView>(bill, "g2").Columns[8].HeaderText);
                Assert.Equal("269788.92", get<DataGridView>(bill, "g2").Columns[10].HeaderText);
            }, "Prepare Salary to Staff;SalarySlip;705;staf", manager);
        }

        [Fact]
        public void AMonthWithoutAttendanceGivesAnEmptyBillThatIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            clerksWithJanuaryAttendance();
            List<string> boxes = new List<string>();
            string entryNo = "SE" + run;
            withBill(1, boxes, bill =>
            {
                Assert.Equal(1, get<DataGridView>(bill, "g1").RowCount);
                Assert.Equal("0.00", get<DataGridView>(bill, "g2").Columns[10].HeaderText);
                get<CheckBox>(bill, "chkAuto").Checked = false;
                get<TextBox>(bill, "txtEntryNo").Text = entryNo;
                get<ComboBox>(bill, "cmbEmpNo").Text = empNos[0];
                call(bill, "btnAdd_Click", get<Button>(bill, "btnAdd"));
            });
            Assert.Contains("Empty Paybill Cart!", boxes);
            Assert.Equal("0", scalar("select count(*) from salarySlipMaster where entryNo=@p0", entryNo));
        }
    }
}
