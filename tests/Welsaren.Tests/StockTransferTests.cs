/*
 * Tests the StockTransfer screen in its transfer, receipt, repack, issue, return and request
 * modes, and the purchase screen that feeds it. Each test seeds fresh products with product,
 * giving each one its own group, schedule, item and stock rows at locations 1 and 2. It opens a
 * screen by a literal menu row through withScreen and enters lines with enter, which calls the
 * screen's handlers in the order a user's keys would. It then checks the message box texts and
 * reads stock back with stockAt. Tests that change the showBatchOnly registry entry or the login
 * location restore the earlier value in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The stock screen (StockTransfer), opened from its menu rows, its products looked up by their
    /// codes as a user types them: a transfer of three products lowers their stock at the head
    /// office and its receipt at the branch raises it there; a quantity over the stock is refused
    /// with the screen's own message; a transfer found again by its number is exported to Excel and
    /// removed, its stock given back; a purchase invoice's lines copied into a transfer; a repack turns one bulk product into packets; a work-order
    /// issue and return move stock, a request moves none; with its background pictures in place a
    /// code finds its product before any rate type is picked.
    /// </summary>
    public class StockTransferTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// Checked at the start of each test; startResult is "Y" when the program's start
        /// succeeded.
        /// </summary>
        StartFixture start;
        /// <summary>
        /// A random number from 100 to 998, drawn once per test run and shared by all the tests
        /// here, so that codes and ids from this run don't meet rows left by earlier runs.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);
        /// <summary>
        /// Each digit of run becomes a letter from 'A' up, so run 407 gives "EAH". This keeps the
        /// group code free of digits, and the trailing "1" that product adds is then the only
        /// digit.
        /// </summary>
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());

        /// <summary>
        /// This class is not in the "Start" collection and takes StartFixture as a class fixture,
        /// so xUnit builds a fixture for this class alone, and the program's start runs again
        /// before these tests.
        /// </summary>
        public StockTransferTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own letter-coded group in a stock commodity (its code the group code and 1,
        /// as the lookup splits it), with its batch NA holding stock at the head office and none at the branch.</summary>
        static string product(char k, float stock)
        {
            // With run 407 and k 'B', the code is "SEAHB" and product returns "SEAHB1"; each test
            // passes its own letter, so its group and item are new.
            string code = "S" + letters + k;
            // With run 407 and 'B', prodId is 904071 and batchId is 14071; the batch rows below
            // add l*5000, giving 19071 at location 1 and 24071 at location 2. Tests that need the
            // prodId repeat this sum, as 'K' gives +10 and 'Q' gives +16.
            int prodId = 900000 + run * 10 + (k - 'A'), batchId = 10000 + run * 10 + (k - 'A');
            // One commodity per run, found by its name, so it is made only by the first product
            // call; its code is "T" and the letters after the first.
            if (scalar("select count(*) from commodities where commodity=@p0", "STOCK TEST " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "STOCK TEST " + letters, "T" + letters.Substring(1));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "STOCK TEST " + letters);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "STOCK TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // The insert and the select run in one batch, and the newest scheduleId is taken as
            // this schedule's id.
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax,hsnCode) values(@p0,0,@p0); select max(scheduleId) from schedules", "NIL " + code));
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            // itemId 1 is the "1" in the returned code, with pr 5 and sp1 6.
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,7,6,6,6,'NA')", prodId);
            // Location 1 gets the given stock and location 2 gets 0; each location gets its own
            // batch NA with the same amount, in both stock and stockA.
            for (int l = 1; l <= 2; l++)
            {
                float s = l == 1 ? stock : 0;
                scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,@p1,0,@p2,0,@p2)", prodId, l, s);
                scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA) values(@p0,'NA',@p1,@p2,@p3,@p1,0,0)", batchId + l * 5000, s, l, prodId);
            }
            // The group code followed by itemId 1, which is the form that stockAt's join and the
            // screen's lookup match.
            return code + "1";
        }

        /// <summary>A line as a user makes it: the rate type typed (the list stays empty where the screen's
        /// background image is missing), the row clicked, the code typed with Enter, the quantity typed with Enter.</summary>
        static void enter(Form screen, int row, string code, string qty)
        {
            // The rate type is typed as text, so it holds even when the list has no items.
            get<ComboBox>(screen, "cmbRateType").Text = "1";
            DataGridView g1 = get<DataGridView>(screen, "g1");
            g1.CurrentCell = g1.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // The quantity is in place before the code's Enter runs the lookup. The quantity's
            // Enter and then its Leave handler run afterwards, as pressing Enter and moving off
            // the box would.
            get<TextBox>(screen, "txtQy").Text = qty;
            get<TextBox>(screen, "txtIc").Text = code;
            call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
            call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
            call(screen, "txtQy_Leave", get<TextBox>(screen, "txtQy"));
        }

        static string stockAt(string code, int locationId)
        {
            // Finds the product by igCode + itemId, the form of code that product returns, and
            // reads stockA at that location as text; the result is null when there is no such row.
            return scalar("select ik.stockA from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId where ig.igCode+convert(varchar,im.itemId)=@p0 and ik.locationId=@p1", code, locationId);
        }

        [Fact]
        public void ATransferAndItsReceiptMoveStockFromTheHeadOfficeToTheBranch()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // Head office stocks of 10, 20 and 30; branch stocks of 0.
            string[] p = { product('A', 10), product('B', 20), product('C', 30) };
            withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
            {
                Assert.Contains("BRANCH 1", get<ComboBox>(screen, "cmbParty").Items.Cast<object>().Select(o => o.ToString()));
                get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                enter(screen, 0, p[0], "4");
                enter(screen, 1, p[1], "5");
                enter(screen, 2, p[2], "6");
                // The field it is the grid column of the item name. TrimEnd('1') strips the item
                // id from the code, so "SEAHB1" becomes "SEAHB", and this shows the second row's
                // lookup found product B.
                Assert.Equal("PRODUCT " + p[1].TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[1].Cells[(int)get<int>(screen, "it")].Value);
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
            });
            Assert.Contains("OK..", boxes);
            // Head office stock after the transfer: 10-4, 20-5 and 30-6.
            Assert.Equal(new[] { "6", "15", "24" }, p.Select(c => stockAt(c, 1)));
            // The one transfer master row for these lines goes to BRANCH 1 with an amount of 90,
            // which matches 4+5+6 = 15 units at 6, the sp1 that every product gets.
            Assert.Equal("BRANCH 1;90", scalar("select distinct m.toname+';'+convert(varchar,m.amount) from transferMaster m join transferSub s on s.srcId=m.srcId join itemsMaster im on s.prodId=im.prodId where im.item=@p0 and m.tt='ST'", "PRODUCT " + p[0].TrimEnd('1')));
            boxes.Clear();
            // The receipt is entered as the branch, location 2; the earlier location comes back in
            // finally even when an assertion fails.
            int login = DbModule.loginLocationId;
            DbModule.loginLocationId = 2;
            try
            {
                withScreen("Receipts of Stock;StockTransfer;4;receipt", boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbParty").Text = "HEAD OFFICE";
                    enter(screen, 0, p[0], "4");
                    enter(screen, 1, p[1], "5");
                    enter(screen, 2, p[2], "6");
                    call(screen, "btnAddReceipt_Click", get<Button>(screen, "btnAddReceipt"));
                });
            }
            finally { DbModule.loginLocationId = login; }
            Assert.Contains("OK..", boxes);
            // The branch now holds what was received, and the head office stock from the transfer
            // is unchanged.
            Assert.Equal(new[] { "4", "5", "6" }, p.Select(c => stockAt(c, 2)));
            Assert.Equal(new[] { "6", "15", "24" }, p.Select(c => stockAt(c, 1)));
        }

        /// <summary>
        /// These libc calls let the test put symbolic links where the screen reads its pictures.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string linkPath);
        [DllImport("libc")]
        static extern int unlink(string path);

        /// <summary>
        /// With the installation's background pictures where the screen's Load reads them (the built
        /// Images beside the runner, under both the names that Mono checks and opens), the Load goes on
        /// to fill the rate types, and a code typed with no rate type picked finds its product.
        /// </summary>
        [Fact]
        public void ACodeFindsItsProductWithNoRateTypePicked()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // The Images folder beside the assembly that holds DbModule, which is the source of
            // the links.
            string built = Path.Combine(Path.GetDirectoryName(typeof(DbModule).Assembly.Location), "Images");
            Directory.CreateDirectory(Application.StartupPath + "/Images");
            // Each picture name under two paths, one with '/' and one with '\\', so four links in
            // all.
            string[] links = new[] { "frntlogo3.jpg", "veltenex2.jpg" }
                .SelectMany(p => new[] { Application.StartupPath + "/Images/" + p, Application.StartupPath + "\\Images\\" + p }).ToArray();
            List<string> boxes = new List<string>();
            string code = product('I', 10);
            try
            {
                // Any old link is removed first, because symlink does not replace an existing
                // path; each link points at the built file of the same name.
                foreach (string l in links) { unlink(l); symlink(Path.Combine(built, Path.GetFileName(l.Replace('\\', '/'))), l); }
                withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
                {
                    // A rate type filled in by the screen's Load shows that the Load got past the
                    // pictures.
                    Assert.NotEqual("", get<ComboBox>(screen, "cmbRateType").Text);
                    DataGridView g1 = get<DataGridView>(screen, "g1");
                    g1.CurrentCell = g1.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    get<TextBox>(screen, "txtIc").Text = code;
                    call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
                    // No rate type was typed in this test, yet the code's Enter finds the product.
                    Assert.Equal("PRODUCT " + code.TrimEnd('1'), g1.Rows[0].Cells[(int)get<int>(screen, "it")].Value);
                });
            }
            finally { foreach (string l in links) unlink(l); }
            Assert.Empty(boxes);
        }

        /// <summary>With showBatchOnly 1, B2 typed over the first batch B1 and left fills B2's id and stock.</summary>
        [Fact]
        public void ATypedBatchNumberFillsThatBatchsStock()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = product('K', 15);
            // 'K' is the eleventh letter, so +10 matches product's prodId. b2 is 30000 + run*10,
            // which lies above every batchId that product makes (at most 20000 + 9980 + 17).
            int prodId = 900000 + run * 10 + 10, b2 = 30000 + run * 10;
            // The group now needs a batch, so the lookup fills a batch number.
            scalar("update itemsGroup set bhMust='Y' where igCode=@p0", code.TrimEnd('1'));
            // The head office batch becomes B1 with 5 units; B2 with 10 units is added beside it.
            scalar("update itemsBatchStock set batchNo='B1',stockA=5,stock=5,mrp=7,mwp=7,expiryDate='2030-01-01' where prodId=@p0 and locationId=1", prodId);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA,mrp,mwp,expiryDate) values(@p0,'B2',10,1,@p1,10,0,0,7,7,'2031-01-01')", b2, prodId);
            // The earlier showBatchOnly value, or null when there is no such row, is kept so that
            // finally can restore it.
            string was = scalar("select entryValue from registryTable where fentry='showBatchOnly'");
            scalar(was == null ? "insert into registryTable values('showBatchOnly','1')" : "update registryTable set entryValue='1' where fentry='showBatchOnly'");
            try
            {
                withScreen("Stock Transfer;StockTransfer;5;transfer", new List<string>(), screen =>
                {
                    get<ComboBox>(screen, "cmbRateType").Text = "1";
                    DataGridView g1 = get<DataGridView>(screen, "g1");
                    g1.CurrentCell = g1.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    get<TextBox>(screen, "txtIc").Text = code;
                    call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
                    // Column 4 is the batch number; the lookup fills the first batch, B1.
                    Assert.Equal("B1", g1.Rows[0].Cells[4].Value);
                    get<TextBox>(screen, "txtBh").Text = "B2";
                    call(screen, "txtBh_Leave", get<TextBox>(screen, "txtBh"));
                    // Column 17 is the batch id; after B2 is typed and left, it holds b2, and
                    // lblStock shows B2's 10.
                    Assert.Equal(b2 + "|10", g1.Rows[0].Cells[17].Value + "|" + get<Label>(screen, "lblStock").Text);
                });
            }
            finally { scalar(was == null ? "delete from registryTable where fentry='showBatchOnly'" : "update registryTable set entryValue=@p0 where fentry='showBatchOnly'", was ?? ""); }
        }

        /// <summary>
        /// With rate type H, a batch product of a group that sells at its own rates has no batch rate
        /// to apply: the failure is shown, and the next row's code still finds its product.
        /// </summary>
        [Fact]
        public void ABatchWithNoRateToApplyLeavesTheNextLookupWorking()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = product('Q', 15), next = product('R', 15);
            // 'Q' is the seventeenth letter, so +16 matches product's prodId for the first code.
            int prodId = 900000 + run * 10 + 16;
            // mrpSale 0 and bhMust 'Y' make a batch product whose group sells at its own rates.
            scalar("update itemsGroup set bhMust='Y',mrpSale=0 where igCode=@p0", code.TrimEnd('1'));
            scalar("update itemsBatchStock set batchNo='B1',mrp=7,mwp=7,expiryDate='2030-01-01' where prodId=@p0", prodId);
            string was = scalar("select entryValue from registryTable where fentry='showBatchOnly'");
            scalar(was == null ? "insert into registryTable values('showBatchOnly','1')" : "update registryTable set entryValue='1' where fentry='showBatchOnly'");
            List<string> boxes = new List<string>();
            try
            {
                withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
                {
                    DataGridView g1 = get<DataGridView>(screen, "g1");
                    // Rate type H is set before any row, so the first lookup meets the missing
                    // batch rate.
                    get<ComboBox>(screen, "cmbRateType").Text = "H";
                    g1.CurrentCell = g1.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    get<TextBox>(screen, "txtIc").Text = code;
                    call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
                    // The next row is entered in full, and its item name must still appear.
                    enter(screen, 1, next, "1");
                    Assert.Equal("PRODUCT " + next.TrimEnd('1'), g1.Rows[1].Cells[(int)get<int>(screen, "it")].Value);
                });
            }
            finally { scalar(was == null ? "delete from registryTable where fentry='showBatchOnly'" : "update registryTable set entryValue=@p0 where fentry='showBatchOnly'", was ?? ""); }
            // The failure on the first row was shown in at least one box.
            Assert.NotEmpty(boxes);
        }

        [Fact]
        public void AQuantityOverTheStockIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // Only 3 units are in stock; the line asks for 5.
            string code = product('D', 3);
            withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                enter(screen, 0, code, "5");
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
            });
            // The refusal names row 1 and the stock of 3.
            Assert.Contains(boxes, b => b.StartsWith("Invalid Quantity/Stock at S#:1 [Stock:3 "));
            // Stock stays 3, and no transfer line was saved for the product.
            Assert.Equal("3", stockAt(code, 1));
            Assert.Equal("0", scalar("select count(*) from transferSub s join itemsMaster im on s.prodId=im.prodId where im.item=@p0", "PRODUCT " + code.TrimEnd('1')));
        }

        [Fact]
        public void ATransferFoundByItsNumberIsExportedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = product('H', 10);
            withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                enter(screen, 0, code, "3");
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
                // 10 - 3 leaves 7 once the transfer is saved.
                Assert.Equal("7", stockAt(code, 1));
                // The saved transfer's number, found through its line's product name.
                string entryNo = scalar("select m.entryNo from transferMaster m join transferSub s on s.srcId=m.srcId join itemsMaster im on s.prodId=im.prodId where im.item=@p0", "PRODUCT " + code.TrimEnd('1'));
                get<TextBox>(screen, "txtEntryNo").Text = entryNo;
                // The search handler runs with the search button as its sender, and reloads the
                // transfer into the grid and the party box.
                call(screen, "btnTransferSearch_Click", get<Button>(screen, "btnSearchTransfer"));
                DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[0];
                Assert.Equal("PRODUCT " + code.TrimEnd('1'), r.Cells[get<int>(screen, "it")].Value);
                Assert.Equal("BRANCH 1", get<ComboBox>(screen, "cmbParty").Text);
                // The export path is the printingMedia app setting followed by the screen title
                // and the entry number.
                string xls = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "Stock Transfer_" + entryNo + ".xls";
                // The old file is removed first, so that Exists proves this export made it.
                System.IO.File.Delete(xls);
                call(screen, "btnExcel_Click", get<Button>(screen, "btnExcel"));
                Assert.True(System.IO.File.Exists(xls), xls);
                boxes.Clear();
                call(screen, "btnRemoveTransfer_Click", get<Button>(screen, "btnRemoveTransfer"));
                // The removal reports its entry number, and the master row is gone.
                Assert.Contains("OK, Ref No: " + entryNo + " Deleted, Stock Adjusted..", boxes);
                Assert.Equal("0", scalar("select count(*) from transferMaster where entryNo=@p0", entryNo));
            });
            // Removing the transfer gives back the 3 units.
            Assert.Equal("10", stockAt(code, 1));
        }

        [Fact]
        public void APurchaseInvoiceIsCopiedIntoATransfer()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // A supplier and an invoice number named from this run, so the invoice copied later is
            // this one.
            string code = product('J', 10), supplier = "SUPPLIER " + letters + "T", invoice = "PT" + letters;
            scalar("insert into accounts(account,catId) values(@p0,1)", supplier);
            // The customer row is tied to the new account by name, with csb 'S'.
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA',0 from accounts where account=@p0", supplier, "T" + letters);
            List<string> boxes = new List<string>();
            withScreen("Purchases;Purchases;2;purchase", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = supplier;
                get<TextBox>(screen, "txtEntryNo").Text = invoice;
                // A click on the first cell picks the grid row that the purchase line fills.
                call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(0, 0));
                get<TextBox>(screen, "txtIc").Text = code;
                call(screen, "txtIc_KeyUp", get<TextBox>(screen, "txtIc"), new KeyEventArgs(Keys.Enter));
                get<TextBox>(screen, "txtQy").Text = "6";
                get<TextBox>(screen, "txtRt").Text = "5";
                // The rate box's Enter runs the txtCs_KeyUp handler, with txtRt as its sender.
                call(screen, "txtCs_KeyUp", get<TextBox>(screen, "txtRt"), new KeyEventArgs(Keys.Enter));
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            // The purchase of 6 raises head office stock from 10 to 16.
            Assert.Equal("16", stockAt(code, 1));
            boxes.Clear();
            withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                get<ComboBox>(screen, "cmbRateType").Text = "1";
                // Typing the invoice number and pressing the button copies that invoice's lines
                // into the grid.
                get<TextBox>(screen, "txtInvNo").Text = invoice;
                call(screen, "btnInvNo_Click", get<Button>(screen, "btnInvNo"));
                Assert.StartsWith("Inv# " + invoice + " dtd ", get<TextBox>(screen, "txtRemarks").Text);
                Assert.Equal("PRODUCT " + code.TrimEnd('1'), get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "it")].Value);
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
            });
            Assert.Contains("OK..", boxes);
            // The copied line moves the purchased 6 out, so 16 goes back to 10.
            Assert.Equal("10", stockAt(code, 1));
        }

        [Fact]
        public void ARepackTurnsOneBulkProductIntoPackets()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // Bulk stock 5, packet stock 0.
            string bulk = product('E', 5), packet = product('F', 0);
            withScreen("Bulk Product to Repacking;StockTransfer;4;repack:4", boxes, screen =>
            {
                // The packet's code is typed in the invoice box; the button puts the packet's name
                // in cmbParty.
                get<TextBox>(screen, "txtInvNo").Text = packet;
                call(screen, "btnInvNo_Click", get<Button>(screen, "btnInvNo"));
                Assert.Equal("PRODUCT " + packet.TrimEnd('1'), get<ComboBox>(screen, "cmbParty").Text);
                // 10 packets are made from one bulk unit entered below.
                get<TextBox>(screen, "txtNewQty").Text = "10";
                enter(screen, 0, bulk, "1");
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
            });
            Assert.Contains("OK..", boxes);
            // Bulk stock 5 - 1 = 4; packet stock 0 + 10 = 10.
            Assert.Equal("4", stockAt(bulk, 1));
            Assert.Equal("10", stockAt(packet, 1));
        }

        /// <summary>With batch checks on (showBatchOnly 1), a receipt's second line with quantity 0 is refused.</summary>
        [Fact]
        public void AReceiptsLaterLineIsCheckedToo()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // Two products with no stock, received from BRANCH 1 with batch checks on.
            string[] p = { product('L', 0), product('M', 0) };
            string was = scalar("select entryValue from registryTable where fentry='showBatchOnly'");
            scalar(was == null ? "insert into registryTable values('showBatchOnly','1')" : "update registryTable set entryValue='1' where fentry='showBatchOnly'");
            try
            {
                withScreen("Receipts of Stock;StockTransfer;4;receipt", boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                    enter(screen, 0, p[0], "2");
                    // The second line has a quantity of 0, which the save must refuse.
                    enter(screen, 1, p[1], "0");
                    call(screen, "btnAddReceipt_Click", get<Button>(screen, "btnAddReceipt"));
                });
            }
            finally { scalar(was == null ? "delete from registryTable where fentry='showBatchOnly'" : "update registryTable set entryValue=@p0 where fentry='showBatchOnly'", was ?? ""); }
            // The refusal names row 2, and no receipt line was saved for the second product.
            Assert.Contains("Invalid Code/Quantity at S#2", boxes);
            Assert.Equal("0", scalar("select count(*) from receiptSub s join itemsMaster im on s.prodId=im.prodId where im.item=@p0", "PRODUCT " + p[1].TrimEnd('1')));
        }

        /// <summary>A material issue of 2.5 units found again by its number goes to Excel.</summary>
        [Fact]
        public void AnIssueOfAPartUnitIsExported()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // The work order's srcId is run + 1000, from 1100 to 1998, so it cannot equal the
            // srcId run of the other work-order test.
            string code = product('N', 10), wo = "WX" + run;
            scalar("insert into workOrders(entryNo,srcId,statusId) values(@p0,@p1,1)", wo, run + 1000);
            withScreen("Material Issue to Work Order;StockTransfer;5;issue:1", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty").Text = wo;
                enter(screen, 0, code, "2.5");
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
                // 10 - 2.5 leaves 7.5, so part units are kept.
                Assert.Equal("7.5", stockAt(code, 1));
                string entryNo = scalar("select m.entryNo from transferMaster m join transferSub s on s.srcId=m.srcId join itemsMaster im on s.prodId=im.prodId where im.item=@p0", "PRODUCT " + code.TrimEnd('1'));
                get<TextBox>(screen, "txtEntryNo").Text = entryNo;
                call(screen, "btnTransferSearch_Click", get<Button>(screen, "btnSearchTransfer"));
                string xls = System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "Material-Service Issue_" + entryNo + ".xls";
                System.IO.File.Delete(xls);
                call(screen, "btnExcel_Click", get<Button>(screen, "btnExcel"));
                // The message includes any box texts, so a failed export shows why.
                Assert.True(System.IO.File.Exists(xls), xls + " " + string.Join("|", boxes));
            });
        }

        /// <summary>A repack found again by its number is removed: both products' stock goes back.</summary>
        [Fact]
        public void ARepackFoundByItsNumberIsRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // Bulk stock 5, packet stock 0; the repack moves 1 and 10 as in the test above.
            string bulk = product('O', 5), packet = product('P', 0);
            withScreen("Bulk Product to Repacking;StockTransfer;4;repack:4", boxes, screen =>
            {
                get<TextBox>(screen, "txtInvNo").Text = packet;
                call(screen, "btnInvNo_Click", get<Button>(screen, "btnInvNo"));
                get<TextBox>(screen, "txtNewQty").Text = "10";
                enter(screen, 0, bulk, "1");
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
                string entryNo = scalar("select m.entryNo from transferMaster m join transferSub s on s.srcId=m.srcId join itemsMaster im on s.prodId=im.prodId where im.item=@p0", "PRODUCT " + bulk.TrimEnd('1'));
                get<TextBox>(screen, "txtEntryNo").Text = entryNo;
                call(screen, "btnTransferSearch_Click", get<Button>(screen, "btnSearchTransfer"));
                // Finding the repack again brings back its new quantity of 10.
                Assert.Equal("10", get<TextBox>(screen, "txtNewQty").Text);
                boxes.Clear();
                call(screen, "btnRemoveTransfer_Click", get<Button>(screen, "btnRemoveTransfer"));
                Assert.Contains("OK, Ref No: " + entryNo + " Deleted, Stock Adjusted..", boxes);
            });
            // After the removal, both products' stock is what product seeded.
            Assert.Equal("5", stockAt(bulk, 1));
            Assert.Equal("0", stockAt(packet, 1));
        }

        [Fact]
        public void AWorkOrderIssueAndReturnMoveStockAndARequestMovesNone()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // The work order's srcId is run itself.
            string code = product('G', 10), wo = "WO" + run;
            scalar("insert into workOrders(entryNo,srcId,statusId) values(@p0,@p1,1)", wo, run);
            // Each job holds a menu row, the save button's name, a quantity and the head office
            // stock expected after it. The issue of 3 takes 10 to 7, the return of 1 takes 7 to 8,
            // and the request of 5 leaves 8.
            string[][] jobs = {
                new[] { "Material Issue to Work Order;StockTransfer;5;issue:1", "btnAddTransfer", "3", "7" },
                new[] { "Material Return from Work Order;StockTransfer;5;return:1", "btnAddReceipt", "1", "8" },
                new[] { "Material Retquest from Team;StockTransfer;5;request:1", "btnAddReceipt", "5", "8" } };
            // The jobs run in order, and each expects the stock that the one before it left.
            foreach (string[] job in jobs)
            {
                List<string> boxes = new List<string>();
                withScreen(job[0], boxes, screen =>
                {
                    Assert.Contains(wo, get<ComboBox>(screen, "cmbParty").Items.Cast<object>().Select(o => o.ToString()));
                    get<ComboBox>(screen, "cmbParty").Text = wo;
                    enter(screen, 0, code, job[2]);
                    // The handler name is made from the button name, as in btnAddTransfer_Click.
                    call(screen, job[1] + "_Click", get<Button>(screen, job[1]));
                });
                Assert.Contains("OK..", boxes);
                Assert.Equal(job[3], stockAt(code, 1));
            }
            // The request was still saved as a receipt line of type RQ with its 5 units, although
            // stock did not move.
            Assert.Equal("5", scalar("select s.quantity from receiptSub s join receiptMaster m on s.srcId=m.srcId join itemsMaster im on s.prodId=im.prodId where m.tt='RQ' and im.item=@p0", "PRODUCT " + code.TrimEnd('1')));
        }
    }
}
