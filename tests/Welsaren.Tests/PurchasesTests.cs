/*
 * Drives the Purchases screen through its own event handlers against a live database, with each
 * test seeding rows named from a random run number. product and supplier insert master rows
 * straight by SQL. enter and pressEnter replay a user's typing on a shown screen, and stock reads
 * the head-office stock back for the asserts. The first test points the purchase and
 * purchase-return account settings at fresh accounts so its ledger rows can be matched by name. It
 * restores the saved settings in a finally block before the ledger check.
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
    /// The purchase invoice screen (Purchases), opened from its menu rows: an invoice of three
    /// products raises their stock, a return of one lowers it, and the supplier's ledger shows
    /// both; an invoice with no supplier or no lines is refused.
    /// </summary>
    [Collection("Start")]
    public class PurchasesTests
    {
        /// <summary>
        /// Shared fixture; every test first asserts that its startResult is "Y" before touching any
        /// screen.
        /// </summary>
        StartFixture start;
        /// <summary>
        /// Drawn once for the class and shared by its tests. Next's upper bound is exclusive, so
        /// the value lies between 100 and 998 and always has three digits.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);
        /// <summary>
        /// Each digit becomes a letter from A to J, with '0' giving A: run 472 gives "EHC". Names
        /// built from it therefore never end in X, which the refusal test relies on when it trims
        /// an X.
        /// </summary>
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());

        public PurchasesTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own group (code the group code and 1) with 10 in stock at the head office.</summary>
        static string product(char k)
        {
            // Group code; for run 472 and k 'A' it is "PEHCA". The returned item code appends
            // itemId 1.
            string code = "P" + letters + k;
            // Ids stay apart per run and per k because k only moves the last digit: run 472 and k
            // 'C' give 810000 + 4720 + 2 = 814722.
            int prodId = 810000 + run * 10 + (k - 'A');
            // One commodity per run is shared by all of that run's products, so only the first
            // call inserts it, with the code Q plus the last two letters.
            if (scalar("select count(*) from commodities where commodity=@p0", "PURCHASE TEST " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "PURCHASE TEST " + letters, "Q" + letters.Substring(1));
            // cyId is not given in the insert, so it is read back by the commodity's name.
            string cyId = scalar("select cyId from commodities where commodity=@p0", "PURCHASE TEST " + letters);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "PURCHASE TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // Inserts a NIL-tax schedule whose name doubles as its HSN code, and takes the highest
            // scheduleId as the one just added.
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax,hsnCode) values(@p0,0,@p0); select max(scheduleId) from schedules", "NIL " + code));
            // Links the group to that schedule from 2000-01-01, a date before any invoice these
            // tests make.
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            // Item 1 of the group, unit 1 with ratio 1, purchase rate 5 and selling price 6.
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,7,6,6,6,'NA')", prodId);
            // Both stock and stockA start at 10 at location 1. stock() reads stockA, so every
            // product begins at "10".
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,10,0,10)", prodId);
            // igCode plus itemId, the same form that stock() matches on, e.g. "PEHCA1".
            return code + "1";
        }

        /// <summary>A line as a user types it: the row clicked, the code with Enter, the quantity, the rate with Enter.</summary>
        internal static void enter(Form screen, int row, string code, string qty, string rate)
        {
            // Each handler is called directly, with the control a real event would carry as its
            // sender.
            call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(0, row));
            get<TextBox>(screen, "txtIc").Text = code;
            call(screen, "txtIc_KeyUp", get<TextBox>(screen, "txtIc"), new KeyEventArgs(Keys.Enter));
            get<TextBox>(screen, "txtQy").Text = qty;
            get<TextBox>(screen, "txtRt").Text = rate;
            // The closing Enter goes to the handler named txtCs_KeyUp with the rate box as sender.
            // Unlike pressEnter, no KeyPress is sent here.
            call(screen, "txtCs_KeyUp", get<TextBox>(screen, "txtRt"), new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Enter as a user presses it: the box's KeyPress, then KeyUp on the box that has the keys by then.</summary>
        static void pressEnter(Form screen)
        {
            // Enter as char 13 for KeyPress.
            invoke(screen.ActiveControl, "OnKeyPress", new KeyPressEventArgs((char)13));
            // ActiveControl is read again, so if KeyPress moved the focus, KeyUp reaches the new
            // box, as it would for a real key.
            invoke(screen.ActiveControl, "OnKeyUp", new KeyEventArgs(Keys.Enter));
        }

        static string stock(string code)
        {
            // Returns the head-office stockA as text, finding the item by igCode followed by
            // itemId as varchar.
            return scalar("select ik.stockA from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId where ig.igCode+convert(varchar,im.itemId)=@p0 and ik.locationId=1", code);
        }

        /// <summary>A supplier in the home currency, as the Customers screen saves one (the screen keys its
        /// account list on the currency, so the parties other tests put in without one get it too).</summary>
        static string supplier(char k)
        {
            string name = "SUPPLIER " + letters + k;
            scalar("insert into accounts(account,catId) values(@p0,1)", name);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA',0 from accounts where account=@p0", name, "S" + letters + k);
            scalar("update customers set currencyId=0 where currencyId is null");
            return name;
        }

        [Fact]
        public void AnInvoiceOfThreeRaisesStockAReturnLowersItAndTheLedgerShowsThem()
        {
            // Fails with the fixture's own message when start-up did not give "Y".
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = supplier('A');
            string[] p = { product('A'), product('B'), product('C') };
            // The current purchase and purchase-return account settings, kept so the finally block
            // can put them back.
            string[] shipped = { scalar("select entryValue from registryTable where fentry='purchaseAccId'"), scalar("select entryValue from registryTable where fentry='purReturnAccId'") };
            scalar("insert into accounts(account,catId) values(@p0,1)", "PURCHASES " + letters);
            scalar("insert into accounts(account,catId) values(@p0,1)", "PURCHASE RETURNS " + letters);
            // Points both settings at the fresh accounts, so the ledger rows later read "By
            // PURCHASES" and "To PURCHASE RETURNS" followed by this run's letters.
            scalar("update registryTable set entryValue=(select convert(varchar,accId) from accounts where account=@p0) where fentry='purchaseAccId'", "PURCHASES " + letters);
            scalar("update registryTable set entryValue=(select convert(varchar,accId) from accounts where account=@p0) where fentry='purReturnAccId'", "PURCHASE RETURNS " + letters);
            // Filled during each withScreen call with the texts shown, then compared as a whole.
            List<string> boxes = new List<string>();
            try
            {
                withScreen("Purchases;Purchases;2;purchase", boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbCustomer").Text = name;
                    get<TextBox>(screen, "txtEntryNo").Text = "PI" + letters;
                    // Quantities 4, 5 and 6 at rate 5 make 20 + 25 + 30 = 75, the grand total
                    // checked below.
                    enter(screen, 0, p[0], "4", "5");
                    enter(screen, 1, p[1], "5", "5");
                    enter(screen, 2, p[2], "6", "5");
                    Assert.Equal("75.00", get<Label>(screen, "lblGrandTotal").Text);
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                });
                // Exactly one box, the save's "OK..", so no refusal came up.
                Assert.Equal(new List<string> { "OK.." }, boxes);
                // Each product started at 10, so the invoice's 4, 5 and 6 give 14, 15 and 16.
                Assert.Equal(new[] { "14", "15", "16" }, p.Select(stock));
                // Emptied so the return's boxes are checked on their own.
                boxes.Clear();
                withScreen("Purchases Return;Purchases;2;returns", boxes, screen =>
                {
                    // The return screen fills in its own entry number, so none is typed here.
                    Assert.NotEqual("", get<TextBox>(screen, "txtRetEntryNo").Text);
                    get<ComboBox>(screen, "cmbCustomer").Text = name;
                    // Two of the second product at rate 5: its stock goes from 15 to 13, and the
                    // return is worth 10.00.
                    enter(screen, 0, p[1], "2", "5");
                    call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
                    Assert.True(get<Button>(screen, "btnPdfPrintR").Enabled);
                    call(screen, "btnPdfPrintR_Click", get<Button>(screen, "btnPdfPrintR"));
                });
                // The save's "OK..", then the path of the debit note the print wrote.
                Assert.Equal(new List<string> { "OK..", "/tmp/DebitNote.pdf" }, boxes);
                Assert.Equal(new[] { "14", "13", "16" }, p.Select(stock));
            }
            finally
            {
                // One statement restores both settings, choosing by fentry which saved value each
                // gets. It runs even when an assert above fails.
                scalar("update registryTable set entryValue=case when fentry='purchaseAccId' then @p0 else @p1 end where fentry in('purchaseAccId','purReturnAccId')", shipped[0], shipped[1]);
            }
            // the supplier's ledger: the purchase credited, the return debited
            withScreen("MAIN LEDGER;LedgerReport;12;menu", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbAccount").Text = name;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // Row 1 is the purchase, with 75.00 in column 4 against the purchases account; row
                // 2 is the return, with 10.00 in column 3.
                Assert.Equal("By PURCHASES " + letters, g1.Rows[1].Cells[1].Value);
                Assert.Equal("75.00", g1.Rows[1].Cells[4].Value);
                Assert.Equal("To PURCHASE RETURNS " + letters, g1.Rows[2].Cells[1].Value);
                Assert.Equal("10.00", g1.Rows[2].Cells[3].Value);
            });
        }

        /// <summary>Enter in a line's boxes goes one box on (code, quantity, batch), and Enter in the rate
        /// closes the line and takes the next row's code.</summary>
        [Fact]
        public void EnterGoesOneBoxOnAndTheRateClosesTheLine()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = product('E');
            List<string> boxes = new List<string>();
            withScreen("Purchases;Purchases;2;purchase", boxes, screen =>
            {
                // Starts the line on row 0, as enter() does.
                call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(0, 0));
                get<TextBox>(screen, "txtIc").Text = code;
                // Enter in the code box moves on to the quantity box.
                pressEnter(screen);
                Assert.Equal("txtQy", screen.ActiveControl.Name);
                // Enter in the quantity box moves on to the batch box.
                pressEnter(screen);
                Assert.Equal("txtBh", screen.ActiveControl.Name);
                // The batch box is left by focusing the rate box directly, so the next Enter is
                // the one that closes the line.
                get<TextBox>(screen, "txtRt").Focus();
                pressEnter(screen);
                Assert.Equal("txtIc", screen.ActiveControl.Name);
                // The serial box now reads 2, the next row's number.
                Assert.Equal("2", get<TextBox>(screen, "txtSl").Text);
            });
            // None of these Enters brought up a message box.
            Assert.Empty(boxes);
        }

        [Fact]
        public void AnInvoiceWithNoSupplierOrNoLinesIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // Appending X gives a name that no supplier has, so the first save is refused for want
            // of a supplier.
            string name = supplier('B') + "X";
            string code = product('D');
            List<string> boxes = new List<string>();
            withScreen("Purchases;Purchases;2;purchase", boxes, screen =>
            {
                get<TextBox>(screen, "txtEntryNo").Text = "PX" + letters;
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                // A valid line is typed, so the supplier is the only thing wrong on the first
                // save.
                enter(screen, 0, code, "4", "5");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                // Clear leaves no lines, and the entry number is typed again before the second
                // save.
                call(screen, "btnClear_Click", get<Button>(screen, "btnClear"));
                get<TextBox>(screen, "txtEntryNo").Text = "PX" + letters;
                // TrimEnd strips only the added X, because the letters run from A to J and the
                // name ends in 'B'. The supplier is now real, so the refusal is for the empty
                // lines.
                get<ComboBox>(screen, "cmbCustomer").Text = name.TrimEnd('X');
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            // Exactly the two refusals, in order, with no "OK..".
            Assert.Equal(new List<string> { "Select Supplier..", "No Items to Save.." }, boxes);
            // Stock is still the seeded 10, and the next check finds no purchase under the entry
            // number, so neither refused save wrote anything.
            Assert.Equal("10", stock(code));
            Assert.Equal("0", scalar("select count(*) from purchaseMaster where entryNo=@p0", "PX" + letters));
        }
    }
}
