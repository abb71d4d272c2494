/*
 * Drives the purchase invoice screen through its currency, supplier and expense tabs, and checks
 * what each action writes to the database, a label, a grid or a file. `product` and `supplier`
 * insert their own rows straight into the tables, with names built from a per-run three-letter
 * tag. Each test then opens the screen through `withScreen` from the same menu row, sets controls
 * and calls their handlers by name. The strings in `boxes` are compared with the messages each
 * test expects. The tests share the "Start" fixture, and each test stops at once unless that
 * fixture reported "Y".
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The purchase invoice screen (Purchases) from its menu row, its other tabs: a currency added
    /// and an invoice of a supplier in it saved with its rate; a supplier in a currency of rate 1250
    /// shown with it; an invoice with an expense booked to an expense head, listed, written to
    /// Excel and given another number.
    /// </summary>
    [Collection("Start")]
    public class PurchasesCurrencyTests
    {
        /// <summary>
        /// Fixture shared by every test in the "Start" collection; each test asserts that its
        /// startResult is "Y", and uses that result as the failure message.
        /// </summary>
        StartFixture start;
        /// <summary>
        /// `Next(100, 999)` gives 100 to 998, so `run` always has three digits; it is drawn once
        /// per test run and shared by all tests in this class.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);
        /// <summary>
        /// Maps each digit to the letter `'A' + digit`, so run 472 gives "EHC"; every name and code
        /// below carries these letters to keep one run's rows apart from another's.
        /// </summary>
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());
        const string menuRow = "Purchases;Purchases;2;purchase";

        public PurchasesCurrencyTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own group (code the group code and 1).</summary>
        static string product(char k)
        {
            // For run 472 and k 'A' the code is "CEHCA", and the product id is 850000 + 4720 + 0 =
            // 854720; k 'B' gives 854721, so each letter passed in gets its own id within a run.
            string code = "C" + letters + k;
            int prodId = 850000 + run * 10 + (k - 'A');
            // The commodity code is "W" plus the last two run letters plus k, for example "WHCA".
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "CURRENCY TEST " + code, "W" + letters.Substring(1) + k);
            // The group copies the cyId of the commodity just inserted, found again by its name.
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) select cyId,@p0,'N',@p1,0 from commodities where commodity=@p0", "CURRENCY TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // The insert and the `max(scheduleId)` read run in one batch, so the new schedule's id
            // comes back from a single call.
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax) values(@p0,0); select max(scheduleId) from schedules", "NIL " + code));
            // The 2000-01-01 start date puts the nil-tax schedule in force for any later invoice
            // date.
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,7,6,6,6,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,0,0,0)", prodId);
            // The caller receives the group code followed by "1", for example "CEHCA1".
            return code + "1";
        }

        static string supplier(char k, string currencyId)
        {
            string name = "CURRENCY SUPPLIER " + letters + k;
            scalar("insert into accounts(account,catId) values(@p0,1)", name);
            // Adds the supplier ('S') in the given currency; the currency id arrives as a string
            // and is parsed here, and "0" is passed where no foreign currency is wanted.
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA',@p2 from accounts where account=@p0", name, "Y" + letters + k, int.Parse(currencyId));
            return name;
        }

        [Fact]
        public void AnInvoiceOfASupplierInAnotherCurrencyIsSavedWithItsRate()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string p = product('A');
            List<string> boxes = new List<string>();
            // the currency added on its tab, its rate with three decimals
            withScreen(menuRow, boxes, screen =>
            {
                get<TextBox>(screen, "txtCurrency5").Text = "POUND " + letters;
                get<TextBox>(screen, "txtAbvr5").Text = "P" + letters.Substring(1);
                get<TextBox>(screen, "txtExgRate5").Text = "0.125";
                // Calls the Leave handler the way tabbing out of the box would; the rate must
                // still read "0.125" afterwards.
                call(screen, "txtExgRate5_Leave", get<TextBox>(screen, "txtExgRate5"));
                Assert.Equal("0.125", get<TextBox>(screen, "txtExgRate5").Text);
                call(screen, "btnOk5_Click", get<Button>(screen, "btnOk5"));
            });
            string currencyId = scalar("select currencyId from currencies where currency=@p0", "POUND " + letters);
            // Reads the stored rate back cast to three decimals, so it can be compared as text.
            Assert.Equal("0.125", scalar("select convert(varchar,cast(exgrate as decimal(6,3))) from currencies where currencyId=@p0", int.Parse(currencyId)));
            string name = supplier('A', currencyId);
            withScreen(menuRow, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                // Typing the supplier's name fills the label with the currency abbreviation and
                // its rate, as "abbreviation: rate".
                Assert.Equal("P" + letters.Substring(1) + ": 0.125", get<Label>(screen, "lblCurrency").Text);
                get<TextBox>(screen, "txtEntryNo").Text = "FC" + letters;
                PurchasesTests.enter(screen, 0, p, "4", "5");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            // Only a single "OK.." message may be collected, so any refusal during the save fails
            // the test.
            Assert.Equal(new List<string> { "OK.." }, boxes);
            string srcId = scalar("select srcId from purchaseMaster where entryNo=@p0", "FC" + letters);
            // The master amount 160.00 is the 20.00 stored in purchaseMaster2 divided by the rate
            // 0.125; the master row also keeps the currency id and the rate.
            Assert.Equal(currencyId + ";0.125;160.00", scalar("select convert(varchar,currencyId)+';'+convert(varchar,cast(exgRate as decimal(6,3)))+';'+convert(varchar,cast(amount as decimal(12,2))) from purchaseMaster where srcId=@p0", int.Parse(srcId)));
            Assert.Equal("20.00", scalar("select convert(varchar,cast(amount as decimal(12,2))) from purchaseMaster2 where srcId=@p0", int.Parse(srcId)));
        }

        [Fact]
        public void ASupplierInACurrencyOfRateAThousandShowsItsRate()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // Inserts the currency directly with rate 1250, so the label's formatting of a large
            // rate can be checked.
            scalar("insert into currencies(currency,abvr,exgrate) values(@p0,@p1,1250)", "DINAR " + letters, "D" + letters.Substring(1));
            string name = supplier('C', scalar("select currencyId from currencies where currency=@p0", "DINAR " + letters));
            withScreen(menuRow, new List<string>(), screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                // The rate keeps three decimals even when it is whole, so 1250 shows as
                // "1250.000".
                Assert.Equal("D" + letters.Substring(1) + ": 1250.000", get<Label>(screen, "lblCurrency").Text);
            });
        }

        [Fact]
        public void AnInvoiceWithAnExpenseIsListedWrittenToExcelAndRenumbered()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // Currency "0" gives a supplier with no foreign currency.
            string p = product('B'), name = supplier('B', "0");
            // The expense account is the one whose id registryTable holds under freightPaidAcId.
            string expense = scalar("select account from accounts where accId=(select convert(int,entryValue) from registryTable where fentry='freightPaidAcId')");
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                get<TextBox>(screen, "txtEntryNo").Text = "EX" + letters;
                PurchasesTests.enter(screen, 0, p, "2", "10");
                // an account under no expense head is refused; the freight account (DIRECT EXPENSES) taken
                get<TextBox>(screen, "txtAcName9").Text = "SALES A/C";
                get<TextBox>(screen, "txtAmount9").Text = "3";
                call(screen, "btnAdd9_Click", get<Button>(screen, "btnAdd9"));
                get<TextBox>(screen, "txtAcName9").Text = expense;
                call(screen, "btnAdd9_Click", get<Button>(screen, "btnAdd9"));
                Assert.Equal("3.00", get<TextBox>(screen, "txtExp2Party").Text);
                // The grand total 23.00 is the 20.00 of the line plus the 3.00 expense.
                Assert.Equal("23.00", get<Label>(screen, "lblGrandTotal").Text);
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            Assert.Equal(new List<string> { "Type Account Name and Amount..", "OK.." }, boxes);
            // Checks that the 3.00 expense is debited in the journal to an account whose main head
            // is DIRECT EXPENSES.
            Assert.Equal("3.00", scalar("select convert(varchar,cast(j.amount as decimal(12,2))) from journal j join purchaseMaster pm on j.srcId=pm.srcId join accounts a on j.debitAccId=a.accId join heads h on a.mainHeadId=h.headId where pm.entryNo=@p0 and h.head='DIRECT EXPENSES'", "EX" + letters));

            boxes.Clear();
            string xls = ConfigurationManager.AppSettings["printingMedia"] + "Purchases.xls";
            File.Delete(xls);
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g41 = get<DataGridView>(screen, "g41");
                get<ComboBox>(screen, "cmbCustomer2").Text = name;
                // The Excel button stays disabled until a search has filled the list.
                Assert.False(get<Button>(screen, "btnExcel2").Enabled);
                call(screen, "btnPurchaseSearch_Click", get<Button>(screen, "btnPurchaseSearch"));
                Assert.Equal("EX" + letters, g41.Rows[0].Cells[0].Value);
                Assert.True(get<Button>(screen, "btnExcel2").Enabled);
                call(screen, "btnExcel2_Click", get<Button>(screen, "btnExcel2"));
                // The renumber button stays disabled until a row of the list is clicked.
                Assert.False(get<Button>(screen, "btnOk4").Enabled);
                call(screen, "g41_CellClick", g41, new DataGridViewCellEventArgs(0, 0));
                // Clicking the row copies its number into the old-number box; the new number goes
                // in txtEntryNo24.
                Assert.Equal("EX" + letters, get<TextBox>(screen, "txtEntryNo23").Text);
                Assert.True(get<Button>(screen, "btnOk4").Enabled);
                get<TextBox>(screen, "txtEntryNo24").Text = "EY" + letters;
                call(screen, "btnOk4_Click", get<Button>(screen, "btnOk4"));
                Assert.Equal("EY" + letters, g41.Rows[0].Cells[0].Value);
            });
            // Reads the file as ISO-8859-1, where each byte maps to exactly one character, so the
            // plain-text entry number can be found in it.
            Assert.Contains("EX" + letters, Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(xls)));
            // The first message collected is the file's path, followed by the rename's "OK..".
            Assert.Equal(new List<string> { xls, "OK.." }, boxes);
            // The sources row follows the rename, with the number stored behind "Inv#: ".
            Assert.Equal("Inv#: EY" + letters, scalar("select s.entryNo from sources s join purchaseMaster pm on s.srcId=pm.srcId where pm.entryNo=@p0", "EY" + letters));
        }
    }
}
