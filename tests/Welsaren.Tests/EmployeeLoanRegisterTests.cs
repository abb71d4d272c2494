/*
 * Drives the staff loan screen through its handlers, then checks the loan tables. Each test
 * inserts its employee and a salary head under the loan type name it will type into cmbLoanType,
 * so both match for that run only. loan fills the Loan tab with a fixed 12000 in three instalments
 * and calls Add; recover fills the Recovery tab and calls its OK handler. The main test gives,
 * pays out and recovers one loan in that order, checking the register's statusId after each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// A staff loan (EmployeeLoanRegister), opened from its menu row: 12000 in three instalments is
    /// given with its chart, paid out, recovered two instalments and then the last, which closes
    /// it; a second open loan of the same type and a loan without employee are refused.
    /// </summary>
    [Collection("Start")]
    public class EmployeeLoanRegisterTests
    {
        StartFixture start;
        /// <summary>
        /// Three digits from 100 to 998, since Random.Next's upper bound is exclusive; drawn once
        /// when the class is first used, so both tests share it.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public EmployeeLoanRegisterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Every loan through this helper is 12000 over 3 instalments, so its chart holds three
        /// rows of 4000 principal.
        /// </summary>
        static void loan(Form screen, string entryNo, string empNo)
        {
            get<TextBox>(screen, "txtEntryNo").Text = entryNo;
            get<TextBox>(screen, "txtEmpNo").Text = empNo;
            get<ComboBox>(screen, "cmbLoanType").Text = "STAFF LOAN " + run;
            get<TextBox>(screen, "txtAmount").Text = "12000";
            get<TextBox>(screen, "txtPeriod").Text = "3";
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        /// <summary>
        /// instalments is the number of chart rows this receipt recovers.
        /// </summary>
        static void recover(Form screen, string loanNo, string receiptNo, string instalments)
        {
            get<TextBox>(screen, "txtLoanNo8").Text = loanNo;
            get<TextBox>(screen, "txtEntryNo8").Text = receiptNo;
            get<TextBox>(screen, "txtInstalment8").Text = instalments;
            call(screen, "btnOk8_Click", get<Button>(screen, "btnOk8"));
        }

        /// <summary>
        /// The loan's page as the user sees it: its tab and boxes captioned, the interest box within
        /// the window; 12000 at 12% a year on what is left, in three instalments, gives interest of
        /// 120, 80 and 40.
        /// </summary>
        [Fact]
        public void ALoanWithInterestIsGivenFromItsCaptionedPage()
        {
            // The message shows startResult when the start fixture failed.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string empNo = "LI" + run, loanNo = "LI" + run;
            value("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll) values(@p0,@p0,1,1,2,'NA','Y')", empNo);
            value("insert into salaryHeads(salaryHead,payment,slNo,frequencyId) values(@p0,'N',9,1)", "STAFF LOAN " + run + "I");
            List<string> boxes = new List<string>();
            withScreen("Employee Loan Register;EmployeeLoanRegister;24;menu", boxes, screen =>
            {
                // Tabs 0, 5 and 7 must carry the captions the user sees.
                Assert.Equal(new[] { "Loan", "Payment", "Recovery" }, new[] { 0, 5, 7 }.Select(i => get<TabControl>(screen, "tab").TabPages[i].Text));
                TextBox txtInterest = get<TextBox>(screen, "txtInterest");
                // The interest box's container must lie inside tabPage1 and end within 1000
                // pixels, so the box is on the Loan page and in view.
                Assert.True(txtInterest.Visible && txtInterest.Parent.Right <= 1000 && txtInterest.Parent.Parent == get<TabPage>(screen, "tabPage1"));
                Assert.Contains(txtInterest.Parent.Controls.Cast<Control>(), c => c.Text == "Interest % a Year");
                get<TextBox>(screen, "txtEntryNo").Text = loanNo;
                get<TextBox>(screen, "txtEmpNo").Text = empNo;
                get<ComboBox>(screen, "cmbLoanType").Text = "STAFF LOAN " + run + "I";
                get<TextBox>(screen, "txtAmount").Text = "12000";
                txtInterest.Text = "12";
                get<TextBox>(screen, "txtPeriod").Text = "3";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.Equal("12", scalar("select interestRate from employeeLoanRegister where entryNo=@p0", loanNo));
            // Interest is 1% a month on the principal still owed: 12000 × 12 / 100 / 12 = 120,
            // then 8000 gives 80 and 4000 gives 40, with 4000 repaid each instalment.
            Assert.Equal("120 80 40", scalar("select convert(varchar,c1.interestDue)+' '+convert(varchar,c2.interestDue)+' '+convert(varchar,c3.interestDue) from employeeLoanRegister l " +
                "join employeeLoanRepayChart c1 on c1.srcId=l.srcId and c1.slNo=1 join employeeLoanRepayChart c2 on c2.srcId=l.srcId and c2.slNo=2 join employeeLoanRepayChart c3 on c3.srcId=l.srcId and c3.slNo=3 where l.entryNo=@p0", loanNo));
        }

        /// <summary>
        /// One loan is given, paid out, recovered two instalments and then the last; a second loan
        /// of the same type for the same employee and a loan with no employee are refused.
        /// </summary>
        [Fact]
        public void ALoanIsGivenPaidAndRecovered()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string empNo = "L" + run, loanNo = "LN" + run;
            value("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll) values(@p0,@p0,1,1,2,'NA','Y')", empNo);
            value("insert into salaryHeads(salaryHead,payment,slNo,frequencyId) values(@p0,'N',9,1)", "STAFF LOAN " + run);
            List<string> boxes = new List<string>();
            withScreen("Employee Loan Register;EmployeeLoanRegister;24;menu", boxes, screen =>
            {
                loan(screen, loanNo, empNo);
                // Same employee and loan type while the first loan is open, so it is refused with
                // the "not Closed yet" message.
                loan(screen, loanNo + "X", empNo);
                // No employee number, so it is refused with the missing-fields message.
                loan(screen, loanNo + "Y", "");
                Assert.Equal("12000", scalar("select loanAmount from employeeLoanRegister where entryNo=@p0", loanNo));
                // All three chart rows must carry 4000 principal, the 12000 split evenly.
                Assert.Equal("3", scalar("select count(*) from employeeLoanRepayChart c join employeeLoanRegister l on c.srcId=l.srcId where l.entryNo=@p0 and c.principalAmountDue=4000", loanNo));

                get<TextBox>(screen, "txtEntryNo6").Text = loanNo;
                // Payment is found by the loan's number typed on the Payment tab.
                call(screen, "btnOK6_Click", get<Button>(screen, "btnOK6"));
                Assert.Equal("8", scalar("select statusId from employeeLoanRegister where entryNo=@p0", loanNo));

                // Two of the three instalments recovered; the status moves on but the loan stays
                // open.
                recover(screen, loanNo, "RC" + run + "A", "2");
                Assert.Equal("9", scalar("select statusId from employeeLoanRegister where entryNo=@p0", loanNo));
                recover(screen, loanNo, "RC" + run + "B", "1");
            });
            // Read after the screen closes: the last instalment leaves the loan closed.
            Assert.Equal("13", scalar("select statusId from employeeLoanRegister where entryNo=@p0", loanNo));
            // No chart row is left with billSrcId 0, so every instalment is tied to a receipt.
            Assert.Equal("0", scalar("select count(*) from employeeLoanRepayChart c join employeeLoanRegister l on c.srcId=l.srcId where l.entryNo=@p0 and c.billSrcId=0", loanNo));
            // Neither refused loan reached the register.
            Assert.Equal("0", scalar("select count(*) from employeeLoanRegister where entryNo in(@p0,@p1)", loanNo + "X", loanNo + "Y"));
            Assert.Contains("A STAFF LOAN " + run + " of " + empNo + " is not Closed yet..", boxes);
            Assert.Contains("Loan Ref#/Emp No/Loan Type Missing!", boxes);
        }
    }
}
