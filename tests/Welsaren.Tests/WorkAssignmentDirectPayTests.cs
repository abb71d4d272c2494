/*
 * Tests the sub-contractor dues screen by driving its private handlers and grids directly, then
 * checking the database, the collected messages and the printed PDF. Each test first inserts its
 * own account and customer, and sometimes a payment request or work order, with names suffixed by
 * run. It then opens the screen from its menu row and fills cells or boxes as a user would,
 * recalculating totals before each save. The messages the screen shows land in boxes, which the
 * asserts read once the screen closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// A sub-contractor's due (WorkAssignmentDirectPay, opened from its menu row): the due is
    /// entered against his account, his request passed for payment is paid on the payment tab,
    /// which posts it from cash and marks the request paid, and the payment voucher is printed;
    /// a due of nothing is refused.
    /// </summary>
    [Collection("Start")]
    public class WorkAssignmentDirectPayTests
    {
        StartFixture start;
        /// <summary>
        /// A three-digit suffix from 100 to 998, chosen once per test class, keeps this run's names
        /// and entry numbers apart from rows left by earlier runs.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();
        const string menuRow = "Sub Work - Payment to Sub Contrator[Set Payment Eligibility];WorkAssignmentDirectPay;12;eligibility";

        public WorkAssignmentDirectPayTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void ASubContractorsDueIsPaidAndItsVoucherPrinted()
        {
            // Stops early if the shared start fixture did not report "Y", and shows what it did
            // report.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "SUBCON " + run;
            value("insert into accounts(account,mainHeadId,catId) values(@p0,1,1)", name);
            // The account's generated key is read back by name, so the names must be unique, which
            // run ensures.
            object accId = value("select accId from accounts where account=@p0", name);
            value("insert into customers(accId,customer,custNo,csb) values(@p0,@p1,@p2,'T')", accId, name, "T" + run);
            // His request as PaymentRequestMaster leaves it once passed for payment (prTypeId 3, status 5).
            value("insert into paymentRequestMaster(entryNo,fdate,ftime,employeeId,prTypeId,remarks,cyuserId,lmyuserId,lmydateId,locationId,firmId,pt) values(@p0,@p1,'10:00',0,3,'NA',1,1,0,1,1,'EX')", "PR" + run, DateTime.Today);
            object srcId = value("select srcId from paymentRequestMaster where entryNo=@p0", "PR" + run);
            // The amount of 4500 matches the due entered below, and statusId 5 is the state that
            // the later assert expects to change to 8 once paid.
            value("insert into paymentRequestSub(srcId,slNo,accId,particulars,amount,statusId) values(@p0,1,@p1,'PLASTERING',4500,5)", srcId, accId);
            string media = ConfigurationManager.AppSettings["printingMedia"];
            // Deleting the voucher file first means the final "%PDF" check can only pass if this
            // run wrote it.
            File.Delete(media + "PersonalLedger.pdf");
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                // Nothing entered is refused; then the due of 4500 against his account.
                call(screen, "btnAdd0_Click", get<Button>(screen, "btnAdd0"));
                DataGridView g0 = get<DataGridView>(screen, "g0");
                DataGridViewRow due = g0.Rows[0];
                // Cells 1, 2, 3, 5 and 6 hold the account key, customer number, name, particulars
                // and amount.
                due.Cells[1].Value = accId.ToString();
                due.Cells[2].Value = "T" + run;
                due.Cells[3].Value = name;
                due.Cells[5].Value = "PLASTERING";
                due.Cells[6].Value = "4500";
                // The totals are recalculated from the grid before saving, because the values were
                // set in code rather than typed.
                invoke(screen, "findTotals0");
                // With automatic numbering off, the typed entry number is used, and it reappears
                // in the source as "Ref#:D<run>/1".
                get<CheckBox>(screen, "chkAuto0").Checked = false;
                get<TextBox>(screen, "txtEntryNo0").Text = "D" + run;
                call(screen, "btnAdd0_Click", get<Button>(screen, "btnAdd0"));
                Assert.Equal("4500", scalar("select amount from journal where creditAccId=@p0", accId));
                Assert.Equal("1", scalar("select count(*) from sources where entryNo=@p0", "Ref#:D" + run + "/1"));

                // The search on the payment tab fills g7 with requests passed for payment, and
                // this customer's row is found by its name in cell 3.
                call(screen, "btnSearch3_Click", get<Button>(screen, "btnSearch2"));
                DataGridView g7 = get<DataGridView>(screen, "g7");
                Assert.Contains(g7.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && r.Cells[3].Value.ToString() == name);
                // Only his line is paid now: the others listed are set to nothing.
                foreach (DataGridViewRow r in g7.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Cells[3].Value.ToString() != name))
                    r.Cells[5].Value = "0";
                invoke(screen, "findTotals2");
                get<CheckBox>(screen, "chkAuto7").Checked = false;
                get<TextBox>(screen, "txtEntryNo7").Text = "V" + run;
                call(screen, "btnAdd7_Click", get<Button>(screen, "btnAdd7"));
                // The voucher is printed to PersonalLedger.pdf under the printingMedia folder.
                call(screen, "btnPrintPymtVoucher_Click", get<Button>(screen, "btnPrintPymtVoucher7"));
            });
            Assert.StartsWith("Amount Missing", boxes[0]);
            // Two successes are expected: one for saving the due and one for saving the payment.
            Assert.Equal(2, boxes.Count(b => b == "OK..[1 Entries]"));
            Assert.Equal("8", scalar("select statusId from paymentRequestSub where srcId=@p0", srcId));
            // The payment is posted as a debit to his account and a credit to account 1, under
            // source entry "V<run>/1".
            Assert.Equal("4500", scalar("select j.amount from journal j join sources s on j.srcId=s.srcId where s.entryNo=@p0 and j.debitAccId=@p1 and j.creditAccId=1", "V" + run + "/1", accId));
            Assert.StartsWith("%PDF", File.ReadAllText(media + "PersonalLedger.pdf"));
        }

        /// <summary>A due saved with Add Plus takes a journal serial after the day's last (one saved with Add just before), not 1.</summary>
        [Fact]
        public void ADueSavedWithAddPlusTakesTheDaysNextSerial()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "SUBCON P" + run;
            value("insert into accounts(account,mainHeadId,catId) values(@p0,1,1)", name);
            object accId = value("select accId from accounts where account=@p0", name);
            value("insert into customers(accId,customer,custNo,csb) values(@p0,@p1,@p2,'T')", accId, name, "P" + run);
            List<string> boxes = new List<string>();
            // The screen is opened twice. The first due is saved with Add, and the second with Add
            // Plus on a new opening.
            foreach (string button in new[] { "btnAdd0", "btnAddPlus0" })
                withScreen(menuRow, boxes, screen =>
                {
                    DataGridViewRow due = get<DataGridView>(screen, "g0").Rows[0];
                    due.Cells[1].Value = accId.ToString();
                    due.Cells[2].Value = "P" + run;
                    due.Cells[3].Value = name;
                    due.Cells[6].Value = "100";
                    invoke(screen, "findTotals0");
                    get<CheckBox>(screen, "chkAuto0").Checked = false;
                    get<TextBox>(screen, "txtEntryNo0").Text = button + run;
                    // The same handler is called each time, with the pressed button as its sender,
                    // so the sender is the only thing that differs between the two saves.
                    call(screen, "btnAdd0_Click", get<Button>(screen, button));
                });
            Assert.Equal(2, boxes.Count(b => b == "OK..[1 Entries]"));
            // The earliest source crediting his account is the Add save, and the latest is the Add
            // Plus save. The second serial must be higher; for example, 7 then 8 passes, while 7
            // then 1 fails and shows both numbers.
            string first = scalar("select slNo from journal where srcId=(select min(srcId) from journal where creditAccId=@p0)", accId);
            string next = scalar("select slNo from journal where srcId=(select max(srcId) from journal where creditAccId=@p0)", accId);
            Assert.True(int.Parse(next) > int.Parse(first), first + " then " + next);
        }

        /// <summary>Enter as a user presses it: the box's KeyPress, then KeyUp on the box that has the keys by then.</summary>
        static void pressEnter(Form screen)
        {
            invoke(screen.ActiveControl, "OnKeyPress", new KeyPressEventArgs((char)13));
            // ActiveControl is read again because the KeyPress may already have moved focus to the
            // next box.
            invoke(screen.ActiveControl, "OnKeyUp", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>A due typed as a user types it: the sub-contractor, the work order's number and the
        /// amount, each closed by Enter, is saved under the work order's number with its amount and
        /// printed with the amount under Amount; the
        /// payment page holds its grid, amount and Add.</summary>
        [Fact]
        public void ADueTypedWithEnterKeepsItsWorkOrderAndAmount()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "SUBCON W" + run;
            value("insert into accounts(account,mainHeadId,catId) values(@p0,1,1)", name);
            object accId = value("select accId from accounts where account=@p0", name);
            value("insert into customers(accId,customer,custNo,csb) values(@p0,@p1,@p2,'T')", accId, name, "W" + run);
            // The srcId of 900000 plus run keeps this work order's key apart from those of other
            // runs.
            value("insert into workOrders(srcId,entryNo,partyId,fdescription,fdate) values(@p0,@p1,@p2,'PLUMBING',@p3)", 900000 + int.Parse(run), "WO-" + run, accId, DateTime.Today);
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                TabPage payment = get<TabPage>(screen, "tabPage2");
                foreach (string c in new[] { "btnAdd7", "txtAmount7", "g7" })
                {
                    Control on = get<Control>(screen, c);
                    while (on != null && on != payment) on = on.Parent;
                    Assert.Same(payment, on);
                }
                DataGridView g0 = get<DataGridView>(screen, "g0");
                // A click on column 3 of the first row opens the account box, in the same way as
                // clicking the name cell.
                call(screen, "g0_CellClick", g0, new DataGridViewCellEventArgs(3, 0));
                get<TextBox>(screen, "txtAcName0").Text = name;
                ComboBox wo = get<ComboBox>(screen, "cmbWorderNo0");
                wo.Focus();
                wo.Text = "WO-" + run;
                pressEnter(screen);
                TextBox amount = get<TextBox>(screen, "txtAmount0");
                // After the work order number's Enter, a second Enter must leave focus in the
                // amount box.
                pressEnter(screen);
                Assert.Same(amount, screen.ActiveControl);
                amount.Text = "2500";
                // A KeyUp for the last digit lets the box react as it would to typing 2500.
                invoke(amount, "OnKeyUp", new KeyEventArgs(Keys.D0));
                pressEnter(screen);
                // The amount is shown, formatted, as the header of column 6 in g02.
                Assert.Equal("2,500.00", get<DataGridView>(screen, "g02").Columns[6].HeaderText);
                get<CheckBox>(screen, "chkAuto0").Checked = false;
                get<TextBox>(screen, "txtEntryNo0").Text = "W" + run;
                call(screen, "btnAdd0_Click", get<Button>(screen, "btnAdd0"));
                File.Delete(ConfigurationManager.AppSettings["printingMedia"] + "PersonalLedger.pdf");
                call(screen, "btnPrint0_Click", get<Button>(screen, "btnPrint0"));
            });
            Assert.Contains("OK..[1 Entries]", boxes);
            // The first page's content stream is read as ASCII. PDF text is written inside
            // parentheses, so the amount appears as "(2500)".
            string text = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(ConfigurationManager.AppSettings["printingMedia"] + "PersonalLedger.pdf").GetPageContent(1));
            Assert.Contains("(2500)", text);
            // The due is saved under the work order's number, "WO-<run>", rather than under the
            // typed entry number "W<run>".
            Assert.Equal("2500", scalar("select j.amount from journal j join sources s on j.srcId=s.srcId where s.entryNo=@p0 and j.creditAccId=@p1", "WO-" + run, accId));
        }
    }
}
