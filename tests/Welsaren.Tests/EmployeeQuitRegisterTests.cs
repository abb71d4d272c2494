/*
 * Drives the resignation and termination screen in two openings: the request is saved through
 * Screens.withScreen, and its approval stages are done through withRegister, which opens the same
 * screen from a MainForm. withRegister runs a Windows Forms timer that, every 200 ms, closes any
 * modal form still open and records its caption in boxes, so dialogs raised inside a handler
 * cannot block the test. approve fills one stage's approver and Approved option and calls that
 * stage's handler; the tests type the request's Ref# first and then call stages 2 to 5 in that
 * order. Each test inserts its own employees under the run suffix and checks the stage tables and
 * the employee's status afterwards.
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
    /// The resignation screen (EmployeeQuitRegister, Tag "rsgn"), opened from its menu row: a
    /// working employee's resignation request passes its four approvals and its exit sets the
    /// employee Resigned and takes him off the payroll; each stage's Remove deletes that stage's
    /// record; an approval of a request that does not exist is refused.
    /// </summary>
    [Collection("Start")]
    public class EmployeeQuitRegisterTests
    {
        StartFixture start;
        /// <summary>
        /// Three digits from 100 to 998, drawn once for the class, used in every employee and Ref#
        /// so each run's rows are its own.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public EmployeeQuitRegisterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A stage of the approval: the approver's Emp No, Approved, then the stage's button.
        /// </summary>
        static void approve(Form register, int stage, string approver, string handler, string button)
        {
            // The stage's controls are named by its number, so stage 2 uses cmbEmpNo2 and
            // optApproved2.
            ComboBox cmbEmpNo = get<ComboBox>(register, "cmbEmpNo" + stage);
            // The approver is added to the list when absent, so the Text typed next matches an
            // item.
            if (!cmbEmpNo.Items.Contains(approver)) cmbEmpNo.Items.Add(approver);
            cmbEmpNo.Text = approver;
            get<RadioButton>(register, "optApproved" + stage).Checked = true;
            call(register, handler, get<Button>(register, button));
        }

        static void withRegister(List<string> boxes, Action<Form> job)
        {
            // A Windows Forms timer ticks on the thread's message loop, which a modal dialog keeps
            // running, so it can close the dialog that a handler called here is waiting on.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms are closed; the main form and the register are not modal,
                    // so they stay open.
                    if (f.Modal) { boxes.Add(f.Text); f.Close(); }
                }
            };
            closer.Start();
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    // The register is opened through the main form with the "rsgn" menu string, as
                    // from its menu.
                    Form register = main.openForm("Manage Employee Resignations;EmployeeQuitRegister;71;rsgn");
                    Assert.NotNull(register);
                    try
                    {
                        job(register);
                    }
                    finally
                    {
                        // The register closes before its main form, even when the job fails.
                        register.Close();
                        main.Close();
                    }
                }
            }
            finally
            {
                // The timer stops even if opening the screen or the job throws, so it cannot close
                // dialogs in later tests.
                closer.Stop();
            }
        }

        /// <summary>
        /// A request saved on the screen passes checking, over-checking, approval and passing by
        /// one approver; the exit then marks the request Availed, the employee Resigned and off the
        /// payroll.
        /// </summary>
        [Fact]
        public void AResignationPassesItsApprovalsAndTheExitSetsTheEmployeeResigned()
        {
            Assert.Equal("Y", start.startResult);
            string empNo = "Q" + run, approver = "R" + run, entryNo = "ER" + run;
            foreach (string no in new[] { empNo, approver })
            {
                // scalar runs the insert; its result is not used.
                scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,joiningDate) values(@p0,@p0,1,1,2,'NA','Y',@p1)", no, new DateTime(2020, 6, 1));
            }
            List<string> boxes = new List<string>();
            // The request saved on the screen: the employee's number found, a reason, Save (both questions answered Yes).
            Screens.withScreen("Manage Employee Resignations;EmployeeQuitRegister;71;rsgn", boxes, register =>
            {
                get<TextBox>(register, "txtEmpNo").Text = empNo;
                call(register, "cmdSearchEmpNo_Click", get<Button>(register, "cmdEmpNoSearch"));
                // Auto is cleared so the Ref# typed next is saved instead of the next number.
                get<CheckBox>(register, "chkAuto").Checked = false;
                get<TextBox>(register, "txtEntryNo").Text = entryNo;
                ComboBox cmbReason = get<ComboBox>(register, "cmbReason");
                // The first reason that is not the "-Select One-" placeholder.
                cmbReason.Text = cmbReason.Items.Cast<string>().First(r => r != "-Select One-");
                call(register, "btnAdd_Click", get<Button>(register, "btnAdd"));
            });
            // preStatusId holds the employee's statusId before the request, the 2 he was inserted
            // with.
            Assert.Equal("2", scalar("select q.preStatusId from employeeQuitRegister q join employees e on q.employeeId=e.employeeId where q.entryNo=@p0 and e.employeeNo=@p1", entryNo, empNo));
            withRegister(boxes, register =>
            {
                get<TextBox>(register, "txtEntryNo").Text = entryNo;
                approve(register, 2, approver, "btnAddChecking_Click", "btnAddChecking");
                approve(register, 3, approver, "btnAddOverChecking_Click", "btnAddOverChecking");
                approve(register, 4, approver, "btnApproval_Click", "btnAddApproval");
                approve(register, 5, approver, "btnAddPassed_Click", "btnAddPassed");
                // The exit is dated today before the employee is taken off the roll.
                get<DateTimePicker>(register, "dtpAvailedDate").Value = DateTime.Today;
                call(register, "btnInLeave_Click", get<Button>(register, "btnRemoveFromRoll"));
            });
            foreach (string stage in new[] { "EmployeeQuitCheckingSub", "EmployeeQuitOverCheckingSub", "EmployeeQuitApprovalSub", "EmployeeQuitPassingSub" })
            {
                // Every one of the four stage tables holds an approved record for the request.
                Assert.Equal("Y", scalar("select s.approved from " + stage + " s join employeeQuitRegister q on s.srcId=q.srcId where q.entryNo=@p0", entryNo));
                // Each stage names the employee who passed it.
                Assert.Equal(approver, scalar("select e.employeeNo from " + stage + " s join employeeQuitRegister q on s.srcId=q.srcId join employees e on s.employeeId=e.employeeId where q.entryNo=@p0", entryNo));
            }
            Assert.Equal("Availed", scalar("select l.fstatus from employeeQuitRegister q join leaveStatus l on q.statusId=l.statusId where q.entryNo=@p0", entryNo));
            Assert.Equal("Resigned", scalar("select s.statuse from employees e join empStatus s on e.statusId=s.statusId where e.employeeNo=@p0", empNo));
            // "N" shows the exit took the employee off the payroll.
            Assert.Equal("N", scalar("select payroll from employees where employeeNo=@p0", empNo));
        }

        /// <summary>
        /// A resignation and then a termination saved with the Auto tick as the screens open (ticked,
        /// within the window): each takes its own next number, and the checking of the termination's
        /// number lands on the termination.
        /// </summary>
        [Fact]
        public void EachRequestTakesTheNextNumberAndItsStagesFindIt()
        {
            Assert.Equal("Y", start.startResult);
            string[] empNos = { "QA" + run, "QB" + run };
            string approver = "QC" + run;
            foreach (string no in empNos.Concat(new[] { approver }))
            {
                scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,joiningDate) values(@p0,@p0,1,1,2,'NA','Y',@p1)", no, new DateTime(2020, 6, 1));
            }
            List<string> boxes = new List<string>();
            string[] menu = { "Manage Employee Resignations;EmployeeQuitRegister;71;rsgn", "Manage Employee Termination/Resignsation;EmployeeQuitRegister;71;trmn" };
            for (int i = 0; i < 2; i++)
            {
                Screens.withScreen(menu[i], boxes, register =>
                {
                    CheckBox chkAuto = get<CheckBox>(register, "chkAuto");
                    // Auto is ticked as the screen opens and lies within 1000 pixels, so it is in
                    // view.
                    Assert.True(chkAuto.Checked);
                    Assert.True(chkAuto.Right < 1000);
                    get<TextBox>(register, "txtEmpNo").Text = empNos[i];
                    call(register, "cmdSearchEmpNo_Click", get<Button>(register, "cmdEmpNoSearch"));
                    // The second request is saved as a termination on the screen opened with the
                    // "trmn" menu string.
                    if (i == 1) get<RadioButton>(register, "optTermination").Checked = true;
                    ComboBox cmbReason = get<ComboBox>(register, "cmbReason");
                    cmbReason.Text = cmbReason.Items.Cast<string>().First(r => r != "-Select One-");
                    call(register, "btnAdd_Click", get<Button>(register, "btnAdd"));
                });
            }
            string sql = "select q.entryNo from employeeQuitRegister q join employees e on q.employeeId=e.employeeId where e.employeeNo=@p0";
            // Each employee has one request, so his number finds the Ref# the screen gave it.
            string resignation = scalar(sql, empNos[0]), termination = scalar(sql, empNos[1]);
            Assert.StartsWith("ER", resignation);
            Assert.NotEqual(resignation, termination);
            // The termination's Ref# is held by that request alone.
            Assert.Equal("1", scalar("select count(*) from employeeQuitRegister where entryNo=@p0", termination));
            withRegister(boxes, register =>
            {
                get<TextBox>(register, "txtEntryNo").Text = termination;
                approve(register, 2, approver, "btnAddChecking_Click", "btnAddChecking");
            });
            // The checking record found by the termination's Ref# belongs to the terminated
            // employee, not to the resignation.
            Assert.Equal(empNos[1], scalar("select e.employeeNo from EmployeeQuitCheckingSub c join employeeQuitRegister q on c.srcId=q.srcId join employees e on q.employeeId=e.employeeId where q.entryNo=@p0", termination));
        }

        /// <summary>
        /// A saved request found by its Ref#, then a mistyped Ref# searched and not found: Remove
        /// deletes nothing. Found again, it is removed and the employee's status restored.
        /// </summary>
        [Fact]
        public void RemoveAfterARefNotFoundDeletesNothing()
        {
            Assert.Equal("Y", start.startResult);
            string empNo = "QD" + run, entryNo = "EQ" + run;
            scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,joiningDate) values(@p0,@p0,1,1,2,'NA','Y',@p1)", empNo, new DateTime(2020, 6, 1));
            List<string> boxes = new List<string>();
            string menu = "Manage Employee Resignations;EmployeeQuitRegister;71;rsgn";
            Screens.withScreen(menu, boxes, register =>
            {
                get<TextBox>(register, "txtEmpNo").Text = empNo;
                call(register, "cmdSearchEmpNo_Click", get<Button>(register, "cmdEmpNoSearch"));
                get<CheckBox>(register, "chkAuto").Checked = false;
                get<TextBox>(register, "txtEntryNo").Text = entryNo;
                ComboBox cmbReason = get<ComboBox>(register, "cmbReason");
                cmbReason.Text = cmbReason.Items.Cast<string>().First(r => r != "-Select One-");
                call(register, "btnAdd_Click", get<Button>(register, "btnAdd"));
            });
            Assert.Equal("1", scalar("select count(*) from employeeQuitRegister where entryNo=@p0", entryNo));
            Screens.withScreen(menu, boxes, register =>
            {
                TextBox txtEntryNo = get<TextBox>(register, "txtEntryNo");
                Button btnRemove = get<Button>(register, "btnRemove");
                txtEntryNo.Text = entryNo;
                call(register, "cmdEntryNoSearch_Click", get<Button>(register, "cmdEntryNoSearch"));
                // A Ref# that does not exist leaves the screen's loaded request in question; the
                // search must say so.
                txtEntryNo.Text = "EQX" + run;
                call(register, "cmdEntryNoSearch_Click", get<Button>(register, "cmdEntryNoSearch"));
                Assert.Contains("Type a Valid Request Ref No & Try again..", boxes);
                // Remove stays enabled after the failed search, yet the click that follows must
                // delete nothing.
                Assert.True(btnRemove.Enabled);
                call(register, "btnRemove_Click", btnRemove);
                // The saved request is still there after that Remove.
                Assert.Equal("1", scalar("select count(*) from employeeQuitRegister where entryNo=@p0", entryNo));

                txtEntryNo.Text = entryNo;
                call(register, "cmdEntryNoSearch_Click", get<Button>(register, "cmdEntryNoSearch"));
                Assert.True(btnRemove.Enabled);
                // Found again by its real Ref#, the request is removed.
                call(register, "btnRemove_Click", btnRemove);
            });
            Assert.Equal("0", scalar("select count(*) from employeeQuitRegister where entryNo=@p0", entryNo));
            // The employee's status is back to 2, the value held before the request.
            Assert.Equal("2", scalar("select statusId from employees where employeeNo=@p0", empNo));
        }

        /// <summary>
        /// A request that passed its four stages: each stage's Remove, asked Yes twice, deletes
        /// that stage's record of the request, and the request stays.
        /// </summary>
        [Fact]
        public void EachStagesRemoveDeletesItsOwnRecordOfTheRequest()
        {
            Assert.Equal("Y", start.startResult);
            string empNo = "QE" + run, approver = "QF" + run, entryNo = "ES" + run;
            foreach (string no in new[] { empNo, approver })
            {
                scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll,joiningDate) values(@p0,@p0,1,1,2,'NA','Y',@p1)", no, new DateTime(2020, 6, 1));
            }
            List<string> boxes = new List<string>();
            string menu = "Manage Employee Resignations;EmployeeQuitRegister;71;rsgn";
            Screens.withScreen(menu, boxes, register =>
            {
                get<TextBox>(register, "txtEmpNo").Text = empNo;
                call(register, "cmdSearchEmpNo_Click", get<Button>(register, "cmdEmpNoSearch"));
                get<CheckBox>(register, "chkAuto").Checked = false;
                get<TextBox>(register, "txtEntryNo").Text = entryNo;
                ComboBox cmbReason = get<ComboBox>(register, "cmbReason");
                cmbReason.Text = cmbReason.Items.Cast<string>().First(r => r != "-Select One-");
                call(register, "btnAdd_Click", get<Button>(register, "btnAdd"));
            });
            withRegister(boxes, register =>
            {
                get<TextBox>(register, "txtEntryNo").Text = entryNo;
                approve(register, 2, approver, "btnAddChecking_Click", "btnAddChecking");
                approve(register, 3, approver, "btnAddOverChecking_Click", "btnAddOverChecking");
                approve(register, 4, approver, "btnApproval_Click", "btnAddApproval");
                approve(register, 5, approver, "btnAddPassed_Click", "btnAddPassed");
            });
            // Each pair is a stage's table and its Remove button, in the order the stages were
            // passed.
            string[][] stages = { new[] { "EmployeeQuitCheckingSub", "btnRemoveChecking" }, new[] { "EmployeeQuitOverCheckingSub", "btnRemoveOverChecking" },
                new[] { "EmployeeQuitApprovalSub", "btnRemoveApproval" }, new[] { "EmployeeQuitPassingSub", "btnRemovePassed" } };
            Screens.withScreen(menu, boxes, register =>
            {
                get<TextBox>(register, "txtEntryNo").Text = entryNo;
                foreach (string[] stage in stages)
                {
                    string count = "select count(*) from " + stage[0] + " s join employeeQuitRegister q on s.srcId=q.srcId where q.entryNo=@p0";
                    Assert.Equal("1", scalar(count, entryNo));
                    call(register, stage[1] + "_Click", get<Button>(register, stage[1]));
                    // That stage's record is gone, while the stages still to be checked keep
                    // theirs.
                    Assert.Equal("0", scalar(count, entryNo));
                }
            });
            // Removing stage records leaves the request itself in the register.
            Assert.Equal("1", scalar("select count(*) from employeeQuitRegister where entryNo=@p0", entryNo));
        }

        /// <summary>
        /// An approval typed against a Ref# that no request has writes no checking record and
        /// raises exactly one dialog.
        /// </summary>
        [Fact]
        public void AnApprovalOfAnUnknownRequestIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            List<string> boxes = new List<string>();
            // The whole table is counted, so any checking record written by the refused approval
            // would change the total.
            int checks = int.Parse(scalar("select count(*) from EmployeeQuitCheckingSub"));
            withRegister(boxes, register =>
            {
                get<TextBox>(register, "txtEntryNo").Text = "NO-SUCH-" + run;
                approve(register, 2, "X" + run, "btnAddChecking_Click", "btnAddChecking");
            });
            Assert.Equal(checks, int.Parse(scalar("select count(*) from EmployeeQuitCheckingSub")));
            // One caption in boxes means the timer closed exactly one dialog, the refusal.
            Assert.Single(boxes);
        }
    }
}
