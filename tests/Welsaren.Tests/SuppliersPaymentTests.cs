/*
 * Drives the supplier payment screen and the main ledger through their menu rows against rows the
 * tests insert themselves. The helper account() adds an account, and entry() adds a dated journal
 * pair. Together they give each supplier a known credit and debit, so the grids and balances the
 * screens show can be checked exactly. Each test collects the screen's messages in a list and
 * checks it after the screen is closed. File outputs are read back from the printingMedia folder
 * to prove something was written.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// A supplier's ledger on the payment screen (SuppliersPayment, Tag "sup") and in the main
    /// ledger (LedgerReport), each opened from its menu row: a purchase of 500.00 credited to the
    /// supplier and a payment of 200.00 debited show with the 300.00 left payable; the ledger
    /// written to Excel, and an approved payment opening its party's ledger.
    /// </summary>
    [Collection("Start")]
    public class SuppliersPaymentTests
    {
        /// <summary>
        /// Shared through the "Start" collection; every test first requires its startResult to be
        /// "Y" and shows the result as the failure text otherwise.
        /// </summary>
        StartFixture start;
        /// <summary>
        /// Milliseconds since year one, cut to at most six digits (e.g. 63850000123456 ms gives
        /// "123456"), appended to every name and entry number so rows from earlier runs do not
        /// match this run's queries.
        /// </summary>
        static readonly string run = (DateTime.Now.Ticks / 10000 % 1000000).ToString();

        public SuppliersPaymentTests(StartFixture fixture)
        {
            start = fixture;
        }

        static string account(string name)
        {
            // New accounts all go into category 1; the accId is then read back by name, which is
            // unique only because of the run suffix.
            scalar("insert into accounts(account,catId) values(@p0,1)", name);
            return scalar("select accId from accounts where account=@p0", name);
        }

        /// <summary>A journal entry of today, as the purchase and payment screens post them.</summary>
        static void entry(string entryNo, string debitAccId, string creditAccId, int amount)
        {
            // The source row is dated with the program's system date, so the screens, searching
            // today's period, pick it up.
            scalar("insert into sources(entryNo,fdate,locationId,entryNo2,tt,currencyId) values(@p0,@p1,1,'NA','T',0)", entryNo, CModule.systemDate.Date);
            // max(srcId) for this entry number finds the source row just inserted, which the
            // journal row must point to.
            string srcId = scalar("select max(srcId) from sources where entryNo=@p0", entryNo);
            scalar("insert into journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,account,lmyDateId,firmId,subFirmId) values(@p0,@p1,@p2,@p3,1,1,1,0,1,0,1,0)",
                int.Parse(debitAccId), int.Parse(creditAccId), int.Parse(srcId), amount);
        }

        [Fact]
        public void ASuppliersLedgerShowsItsPurchaseAndPayment()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "LEDGER SUPPLIER " + run;
            // The supplier account is created first and reused as both the customer's accId and
            // one side of each journal entry.
            string accId = account(name), purchases = account("PURCHASES " + run), cash = account("CASH " + run);
            // csb 'S' with the supplier's accId is what lets the screen's party box find this
            // name.
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) values(@p0,@p1,'S',@p2,'NA','NA',0,'NA','NA')", name, int.Parse(accId), "L" + run);
            // Purchase: PURCHASES debited and the supplier credited 500, making the supplier owed
            // 500.
            entry("PI" + run, purchases, accId, 500);
            // Payment: the supplier debited 200 against cash, leaving 500 − 200 = 300 payable.
            entry("PV" + run, accId, cash, 200);
            List<string> boxes = new List<string>();
            withScreen("Payment to Suppliers/Creditors;SuppliersPayment;12;sup", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty8").Text = name;
                call(screen, "btnSearch8_Click", get<Button>(screen, "btnSearch8"));
                DataGridView g8 = get<DataGridView>(screen, "g8");
                // Four rows, with the purchase on row 1 (amount in the credit column, cell 4) and
                // the payment on row 2 (debit column, cell 3).
                Assert.Equal(4, g8.RowCount);
                Assert.Contains("PI" + run, g8.Rows[1].Cells[2].Value.ToString());
                Assert.Equal("500.00", g8.Rows[1].Cells[4].Value);
                Assert.Equal("200.00", g8.Rows[2].Cells[3].Value);
                // The balance grid carries its label and amount in column headers rather than
                // cells.
                Assert.Equal("Balance Payable", get<DataGridView>(screen, "g82").Columns[2].HeaderText);
                Assert.Equal("300.00", get<DataGridView>(screen, "g82").Columns[5].HeaderText);
            });
            withScreen("MAIN LEDGER;LedgerReport;12;menu", boxes, screen =>
            {
                // Searching before any account is chosen raises the one message the list is
                // checked for at the end.
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                get<ComboBox>(screen, "cmbAccount").Text = name;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Equal(3, g1.RowCount);
                // The credit entry reads "By" and the debit entry "To", each naming the other
                // account.
                Assert.Equal("By PURCHASES " + run, g1.Rows[1].Cells[1].Value);
                Assert.Equal("To CASH " + run, g1.Rows[2].Cells[1].Value);
                Assert.Equal("Balance Payable 300.00", get<Label>(screen, "lblBalance").Text);
            });
            Assert.Equal(new List<string> { "Select an Account & Try Again.." }, boxes);
        }

        [Fact]
        public void TheLedgerGoesToExcelAndAnApprovedPaymentOpensItsPartysLedger()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "APPROVED SUPPLIER " + run;
            string accId = account(name), purchases = account("APPROVED PURCHASES " + run);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,currencyId) values(@p0,@p1,'S',@p2,'NA','NA',0,'NA','NA',0)", name, int.Parse(accId), "A" + run);
            entry("AP" + run, purchases, accId, 700);
            // a payment of 500.00 to the supplier, requested and approved (status 5)
            scalar("insert into employees(employeeNo,employee) values(@p0,@p1)", "AE" + run, "APPROVER " + run);
            // Insert-select takes the employeeId of the employee just added; pt 'SU' and the date
            // of today tie the request to supplier payments shown today.
            scalar("insert into paymentRequestMaster(entryNo,fdate,ftime,employeeId,prTypeId,remarks,cyuserId,lmyuserId,lmydateId,locationId,firmId,pt) select @p0,@p1,'10:00',employeeId,1,'NA',1,1,0,1,1,'SU' from employees where employeeNo=@p2", "AR" + run, CModule.systemDate.Date, "AE" + run);
            // The request line names the supplier's account, so the approved-payments grid can
            // show it by party.
            scalar("insert into paymentRequestSub(srcId,slNo,accId,particulars,amount,statusId) select srcId,1,@p1,'PAYMENT',500,5 from paymentRequestMaster where entryNo=@p0", "AR" + run, int.Parse(accId));
            string xls = ConfigurationManager.AppSettings["printingMedia"] + "payBill.xls";
            // Removing the old workbook first means the read at the end proves this run wrote it.
            File.Delete(xls);
            List<string> boxes = new List<string>();
            withScreen("Payment to Suppliers/Creditors;SuppliersPayment;12;sup", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty8").Text = name;
                call(screen, "btnSearch8_Click", get<Button>(screen, "btnSearch8"));
                call(screen, "btnXLLedger_Click", get<Button>(screen, "btnXLLedger"));
                DataGridView g5 = get<DataGridView>(screen, "g5");
                int row = 0;
                while (!g5.Rows[row].Cells[3].Value.ToString().EndsWith(name)) row++;
                Assert.Equal("500.00", g5.Rows[row].Cells[4].Value);
                // The current cell is moved to the cell the event names, as a real click would do
                // before the handler runs.
                g5.CurrentCell = g5.Rows[row].Cells[3];
                call(screen, "g5_CellClick", g5, new DataGridViewCellEventArgs(3, row));
                // Clicking the approved payment fills the party box and loads that party's ledger,
                // whose first entry row is this supplier's purchase.
                Assert.Equal(name, get<ComboBox>(screen, "cmbParty").Text);
                Assert.Contains("AP" + run, get<DataGridView>(screen, "g1").Rows[1].Cells[2].Value.ToString());
            });
            // The workbook is read as Latin-1 bytes so the supplier's plain-ASCII name can be
            // found in the binary file.
            Assert.Contains(name, Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(xls)));
            // Only access messages may appear, whatever the user's rights; any error text would
            // fail here.
            Assert.All(boxes, b => Assert.StartsWith("Access denied", b));
        }

        /// <summary>A voucher printed with Less Rs left blank is refused; printed again with Less Rs 0, it is written.</summary>
        [Fact]
        public void AVoucherRefusedForABlankBoxPrintsOnceTheBoxIsFilled()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string pdf = ConfigurationManager.AppSettings["printingMedia"] + "Voucher.pdf";
            List<string> boxes = new List<string>();
            withScreen("Payment to Suppliers/Creditors;SuppliersPayment;12;sup", boxes, screen =>
            {
                get<TextBox>(screen, "txtLessRs").Text = "";
                call(screen, "btnPrintVoucher_Click", get<Button>(screen, "btnPrintVoucher"));
                // A blank Less Rs cannot be parsed as a number, and the parse error text reaches
                // the message list.
                Assert.Contains("Input string was not in a correct format.", boxes);
                // Cleared so the checks after the screen closes judge only the second print.
                boxes.Clear();
                get<TextBox>(screen, "txtLessRs").Text = "0";
                call(screen, "btnPrintVoucher_Click", get<Button>(screen, "btnPrintVoucher"));
            });
            Assert.All(boxes, b => Assert.StartsWith("Access denied", b));
            // A file ending in %%EOF was written through to its end, not cut off part way.
            Assert.EndsWith("%%EOF", File.ReadAllText(pdf).TrimEnd());
        }

        /// <summary>A settings save that fails part way (the gap box empty and no value behind it) says so, and does not say OK.</summary>
        [Fact]
        public void ASettingsSaveThatFailsTellsOfIt()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen("Payment to Suppliers/Creditors;SuppliersPayment;12;sup", boxes, screen =>
            {
                TextBox gap = get<TextBox>(screen, "txtPrintVoucherReceiptGap");
                gap.Text = "";
                // With the Tag null as well, the save has no fallback value to read for the gap,
                // and fails part way.
                gap.Tag = null;
                boxes.Clear();
                call(screen, "btnSave_Click", get<Button>(screen, "btnSave"));
            });
            // The failure must stop the save before its success message.
            Assert.DoesNotContain("OK..", boxes);
            Assert.Contains(boxes, b => b.Contains("Object reference not set"));
        }

        /// <summary>The payment voucher printed twice with Less Rs and Bank Charges as the screen opens them.</summary>
        [Fact]
        public void AVoucherPrintsTwiceWithItsChargesUntouched()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string pdf = ConfigurationManager.AppSettings["printingMedia"] + "Voucher.pdf";
            List<string> boxes = new List<string>();
            withScreen("Payment to Suppliers/Creditors;SuppliersPayment;12;sup", boxes, screen =>
            {
                for (int i = 0; i < 2; i++)
                {
                    // Deleted on each pass so each "%PDF" check sees the file that print just
                    // wrote.
                    File.Delete(pdf);
                    call(screen, "btnPrintVoucher_Click", get<Button>(screen, "btnPrintVoucher"));
                    Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                }
            });
            Assert.All(boxes, b => Assert.StartsWith("Access denied", b));
        }
    }
}
