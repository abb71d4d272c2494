/*
 * Checks the tax register screen by writing bills, returns and purchases straight into the sales,
 * purchase and work order tables, or by entering them through the billing, return and purchase
 * screens. It then opens the register from its menu row, sets a tab's date range and invokes its
 * search handler by name. The tests read the grid cells back as strings and compare them with
 * figures worked out from the inserted quantities, rates and tax. The export handlers are run as
 * well, and each file's last write time must be after a moment taken two seconds before the screen
 * opened. Ids are derived from a per-run number plus a different base for each test, so the tests'
 * rows do not collide. Registry display settings are swapped in and restored by withSetting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The tax registers (VatSalesReport) from their menu rows: the sales register lists the bills
    /// of the chosen month by tax rate with totals that match the bills and writes its PDF and
    /// Excel files; the HSN register sums the lines by HSN code with no progress-bar errors; the
    /// purchase register lists a supplier's bill; a period whose end comes before its start lists
    /// no bill.
    /// </summary>
    public class VatSalesReportTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// A random number from 100 to 998, drawn once per test process. Every id and name below is
        /// built from it, for example run 345 gives run * 10 = 3450 before a test's base is added.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);

        public VatSalesReportTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The admin may choose the report's period (else Load keeps it to today).</summary>
        static void datesAllowed()
        {
            // The select adds the permission only when user 1 lacks it, so calling this from every
            // test inserts at most one row.
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='Change Date in Sales Report' and permissionId not in(select permissionId from userPermissions where userId=1)");
        }

        /// <summary>
        /// Two sales bills of a month of 2011, as the sales save leaves them: bill 1 sells 2 x 100
        /// at 5% (tax 10) and 1 x 50 at 18% (tax 9), bill 2 sells 1 x 100 at 5% (tax 5).
        /// </summary>
        static void twoBills(DateTime day, string tag = "V")
        {
            // With run 345 and the tag "V", code is "V345" and the commodity code is its first
            // three characters, "V34".
            string code = tag + run;
            scalar("insert into commodities(commodity,code,inventory) values(@p0,@p1,'Y')", "TAX TEST " + code, code.Substring(0, 3));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "TAX TEST " + code);
            int[] prod = new int[2];
            for (int k = 0; k < 2; k++)
            {
                scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "GROUP " + code + (k == 0 ? "A" : "B"), code + k);
                string igId = scalar("select igId from itemsGroup where igCode=@p0", code + k);
                // The tag picks the id base: V 1100000, H 400000, E 1200000, F 1300000, and any
                // other tag, such as the "S" used by the rate summary, 100000. With run 345 and
                // the tag "H", the products are 403450 and 403451. The HSN tests repeat this
                // formula to reach the same products.
                prod[k] = run * 10 + k + (tag == "V" ? 1100000 : tag == "H" ? 400000 : tag == "E" ? 1200000 : tag == "F" ? 1300000 : 100000);
                scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prod[k], "TAXED " + code + (k == 0 ? "A" : "B"), int.Parse(igId));
            }
            for (int b = 0; b < 2; b++)
            {
                // The bills use the same formula as the products, so bill 0 has the same id as
                // product A. The six-rate test relies on this when it reuses one number as both
                // srcId and prodId.
                int srcId = run * 10 + b + (tag == "V" ? 1100000 : tag == "H" ? 400000 : tag == "E" ? 1200000 : tag == "F" ? 1300000 : 100000);
                // Bill 0 is dated day and bill 1 is dated ten days later, so a window from day - 2
                // to day + 20 holds both. The amounts are 200 + 10 + 50 + 9 = 269 and 100 + 5 =
                // 105.
                scalar("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,wSale,dpNo) values(@p0,1,@p1,0,@p2,1,1,0,@p3,'N',@p0)",
                    srcId, tag + "X" + run + b, day.AddDays(b * 10), b == 0 ? 269 : 105);
                scalar("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,@p1,@p2,100,0,@p3,5,'R',1,1)",
                    srcId, prod[0], b == 0 ? 2 : 1, b == 0 ? 10 : 5);
                if (b == 0)
                    scalar("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,@p1,1,50,0,9,18,'R',1,1)", srcId, prod[1]);
            }
        }

        [Fact]
        public void TheSalesRegisterShowsTheMonthsBillsWithTheirTotalsAndWritesItsFiles()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // The month is 2 + run % 9, so it falls from February to October. Day 3 minus 2 and
            // plus 20 therefore stays within 2011.
            DateTime day = new DateTime(2011, 2 + run % 9, 3);
            twoBills(day);
            // Without the date permission the pickers would be kept at today, so the Enabled check
            // below confirms that the grant took effect.
            datesAllowed();
            DateTime began = DateTime.Now.AddSeconds(-2);
            withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
            {
                Assert.True(get<DateTimePicker>(screen, "dtpFrom").Enabled);
                get<DateTimePicker>(screen, "dtpFrom").Value = day.AddDays(-2);
                get<DateTimePicker>(screen, "dtpTo").Value = day.AddDays(20);
                call(screen, "btnSalesSearch_Click", get<Button>(screen, "btnSalesSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Equal("5% Sale", g1.Columns[6].HeaderText);
                Assert.Equal("18% Sale", g1.Columns[8].HeaderText);
                Assert.Equal("Total-Sale", g1.Columns[10].HeaderText);
                // Row 0 is bill 0: 2 x 100 = 200.00 at 5% with tax 10.00, then 50.00 at 18% with
                // tax 9.00, a taxable total of 250.00, tax of 19.00 and an invoice total of
                // 269.00.
                Assert.Equal(new[] { "VX" + run + "0", "200.00", "10.00", "50.00", "9.00", "250.00", "19.00", "269.00" },
                    new[] { 1, 6, 7, 8, 9, 10, 11, 12 }.Select(c => g1.Rows[0].Cells[c].Value.ToString()));
                Assert.Equal("VX" + run + "1", g1.Rows[1].Cells[1].Value.ToString());
                // The grand total is read from the second-last row, because the last row of the
                // grid is not a bill row.
                DataGridViewRow total = g1.Rows[g1.RowCount - 2];
                Assert.Equal("GRAND TOTAL", total.Cells[3].Value.ToString());
                // The grand total sums both bills: 200 + 100 = 300.00 at 5% with tax 10 + 5 =
                // 15.00, and 50.00 at 18% with tax 9.00. That gives 350.00 taxable, 24.00 tax and
                // 374.00 in all.
                Assert.Equal(new[] { "300.00", "15.00", "50.00", "9.00", "350.00", "24.00", "374.00" },
                    new[] { 6, 7, 8, 9, 10, 11, 12 }.Select(c => total.Cells[c].Value.ToString()));
                call(screen, "btnPrint_Click", get<Button>(screen, "btnPdf"));
                call(screen, "btnExporttoExcel_Click", get<Button>(screen, "btnExcel"));
            });
            // The collected message box texts are used as the failure message, so an export error
            // shown by the screen appears in the test output.
            Assert.True(File.GetLastWriteTime("/tmp/Sales Tax Report.xls") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Sales Tax Report.pdf") > began, string.Join("|", boxes));
        }

        [Fact]
        public void TheHsnRegisterSumsTheMonthsSalesByHsnCode()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // The year 2012 keeps these bills out of the 2011 periods of the sales register test.
            DateTime day = new DateTime(2012, 2 + run % 9, 3);
            twoBills(day, "H");
            datesAllowed();
            for (int k = 0; k < 2; k++)
            {
                // These are the two products that twoBills made for the tag "H". Product A gets
                // HSN 3004 and product B gets 3005, and each gets an itemsSub row.
                int prodId = run * 10 + k + 400000;
                value("insert into itemsSub(prodId,unitId,mrp,sp1,sp4) values(@p0,1,0,0,0)", prodId);
                value("update itemsMaster set hsnCode=@p1 where prodId=@p0", prodId, k == 0 ? "3004" : "3005");
            }
            List<string> boxes = new List<string>();
            List<string> rows = new List<string>();
            withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage4");
                get<DateTimePicker>(screen, "dtpFrom4").Value = day.AddDays(-2);
                get<DateTimePicker>(screen, "dtpTo4").Value = day.AddDays(20);
                Button search = get<Button>(screen, "btnSalesSearch4");
                call(screen, "btnSalesSearch4_Click", search);
                // the completion enables the button before it fills the grid: wait for the worker to have reported back
                finishWork(screen);
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g4").Rows)
                    rows.Add(string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
            });
            // No message box may report an invalid value, which shows the search's progress
            // updates stayed within range.
            Assert.DoesNotContain(boxes, b => b.Contains("is not a valid value"));
            // Product A appears on both bills, so 3004 fills two rows and 3005 fills one. Column 1
            // of the first three rows is checked in that order.
            Assert.Equal(new[] { "3004", "3004", "3005" }, rows.Take(3).Select(r => r.Split(';')[1]));
            // The total quantity is 2 + 1 + 1 = 4, the invoice value is 374.00 on 350.00 taxable,
            // and tax of 24.00 is split 12.00 and 12.00.
            Assert.Contains(";;GRAND TOTAL;4.00;;;374.00;350.00;0.00;12.00;12.00;24.00", rows);
        }

        [Fact]
        public void ThePurchaseRegisterShowsTheSuppliersBillByRate()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string supplier = "TAX SUPPLIER " + run;
            value("insert into accounts(account,catId) values(@p0,1)", supplier);
            // The 'S' row makes the account a supplier with a customer number. The register shows
            // it as the name followed by " [".
            value("insert into customers(customer,accId,csb,custNo,localStNo,placeId) select account,accId,'S',@p1,'32AB',0 from accounts where account=@p0", supplier, "S" + run);
            string accId = scalar("select accId from customers where customer=@p0", supplier);
            // The item borrows the lowest existing item group, since this test does not make one.
            string igId = scalar("select min(igId) from itemsGroup");
            // The offsets 9 and 8 on the V base fall outside the 0 and 1 that twoBills uses with
            // tag "V", so these ids do not meet the sales bills' ids.
            int srcId = run * 10 + 1100009, prodId = run * 10 + 1100008;
            value("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,@p0,@p1,@p2,1,1,5,6)", prodId, "BOUGHT " + run + "X", int.Parse(igId));
            DateTime day = new DateTime(2014, 1 + run % 12, 5);
            value("insert into purchaseMaster(accId,srcId,entryNo,account,locationId,amount,purchaseDate,interState,ast,taxesAsSum,tcs) values(@p0,@p1,@p2,1,1,224,@p3,'0',0,0,0)",
                int.Parse(accId), srcId, "P" + run, day);
            // 10 x 20 = 200 taxable at 12% with tax 24 gives the master's amount of 224.
            value("insert into purchaseSub(srcId,prodId,quantity,discountRs,rate,taxRs,taxRate,locationId,account) values(@p0,@p1,10,0,20,'24',12,1,1)", srcId, prodId);
            datesAllowed();
            withScreen("Purchases Tax Register;VatSalesReport;2;purchase", new List<string>(), screen =>
            {
                get<DateTimePicker>(screen, "dtpFrom").Value = day;
                // A one-day period is enough, because the bill is dated exactly on day.
                get<DateTimePicker>(screen, "dtpTo").Value = day;
                call(screen, "btnPurchaseSearch_Click", get<Button>(screen, "btnPurchaseSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Equal("12% Purch", g1.Columns[6].HeaderText);
                Assert.StartsWith(supplier + " [", g1.Rows[0].Cells[3].Value.ToString());
                // The 200.00 and 24.00 appear twice: once in the 12% columns and once in the total
                // taxable and tax columns, before the 224.00 total.
                Assert.Equal(new[] { "P" + run, "200.00", "24.00", "200.00", "24.00", "224.00" },
                    new[] { 1, 6, 7, 8, 9, 10 }.Select(c => g1.Rows[0].Cells[c].Value.ToString()));
                Assert.Equal("GRAND TOTAL", g1.Rows[1].Cells[3].Value.ToString());
                Assert.Equal("224.00", g1.Rows[1].Cells[10].Value.ToString());
            });
        }

        [Fact]
        public void APeriodEndingBeforeItStartsListsNoBill()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            datesAllowed();
            withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFrom").Value = new DateTime(2011, 12, 31);
                // The end date is eleven months before the start date.
                get<DateTimePicker>(screen, "dtpTo").Value = new DateTime(2011, 1, 1);
                call(screen, "btnSalesSearch_Click", get<Button>(screen, "btnSalesSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // The new row is skipped, and every other row must have an empty bill number in
                // column 1, so no bill is listed.
                Assert.All(g1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal("", (r.Cells[1].Value ?? "").ToString()));
            });
        }

        /// <summary>
        /// A sales return of a month of 2015 (2 x 100 at 5%, tax 10; no return screen is in the build, so
        /// it is put in as its save would leave it) is listed in the sales return register with its
        /// totals, the caption naming the return and the PDF and Excel files written; a reversed
        /// period lists no return.
        /// </summary>
        [Fact]
        public void TheSalesReturnRegisterShowsTheMonthsReturns()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // The commodity code is "Z" followed by the last two digits of run, for example "Z45"
            // for 345.
            string code = "Z" + (run % 100).ToString("00");
            scalar("insert into commodities(commodity,code,inventory) values(@p0,@p1,'Y')", "RETURN TEST " + run, code);
            string cyId = scalar("select cyId from commodities where code=@p0", code);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p1,0)", int.Parse(cyId), "RETURNED " + run);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", "RETURNED " + run);
            int prodId = run * 10 + 600000, srcId = run * 10 + 600000;
            // an item named with a trailing 1 is a starred item (registry starItemsNo2TaxReport = 1) that the registers leave out
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "RETURNED " + run + "X", int.Parse(igId));
            DateTime day = new DateTime(2015, 1 + run % 12, 9);
            scalar("insert into salesReturnMaster(srcId,accId,entryNo,cancel,returnDate,account,locationId,patientId,amount,wSale) values(@p0,1,@p1,0,@p2,1,1,0,210,'N')", srcId, "RX" + run, day);
            scalar("insert into salesReturnSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,@p1,2,100,0,10,5,'R',1,1)", srcId, prodId);
            datesAllowed();
            DateTime began = DateTime.Now.AddSeconds(-2);
            List<string> boxes = new List<string>();
            withScreen("Sales Return Register[Bill Wise];VatSalesReport;3;salereturn", boxes, screen =>
            {
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // The reversed period is searched first on the same screen, and the return must be
                // absent. The real period is searched after that.
                get<DateTimePicker>(screen, "dtpFrom").Value = day.AddDays(2);
                get<DateTimePicker>(screen, "dtpTo").Value = day.AddDays(-2);
                call(screen, "btnSalesSearch_Click", get<Button>(screen, "btnSalesSearch"));
                Assert.DoesNotContain(g1.Rows.Cast<DataGridViewRow>(), r => ("RX" + run).Equals(r.Cells[1].Value));
                get<DateTimePicker>(screen, "dtpFrom").Value = day.AddDays(-2);
                get<DateTimePicker>(screen, "dtpTo").Value = day.AddDays(2);
                call(screen, "btnSalesSearch_Click", get<Button>(screen, "btnSalesSearch"));
                Assert.Equal("5% Sale", g1.Columns[6].HeaderText);
                // 2 x 100 = 200.00 at 5% with tax 10.00.
                Assert.Equal(new[] { "RX" + run, "200.00", "10.00" }, new[] { 1, 6, 7 }.Select(c => g1.Rows[0].Cells[c].Value.ToString()));
                DataGridViewRow total = g1.Rows[g1.RowCount - 2];
                Assert.Equal("GRAND TOTAL", total.Cells[3].Value.ToString());
                // The return's 210 only has to appear somewhere in the grand total row, so its
                // column is not fixed here.
                Assert.Contains("210.00", total.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()));
                Assert.Contains("SALES RETURN REPORT", get<TextBox>(screen, "txtCaption").Text);
                call(screen, "btnPrint_Click", get<Button>(screen, "btnPdf"));
                call(screen, "btnExporttoExcel_Click", get<Button>(screen, "btnExcel"));
            });
            // The return register writes to the same file names as the sales register.
            Assert.True(File.GetLastWriteTime("/tmp/Sales Tax Report.xls") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Sales Tax Report.pdf") > began, string.Join("|", boxes));
        }

        /// <summary>
        /// The purchase return register runs the purchase search on the returns: a supplier's return
        /// of a day of 2013 (10 x 20 at 12%, tax 24; put in as the return's save leaves it) is listed
        /// with its rate columns and grand total, and the PDF and Excel files are written.
        /// </summary>
        [Fact]
        public void ThePurchaseReturnRegisterShowsTheSuppliersReturnAndWritesItsFiles()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string supplier = "RETURNS TO " + run;
            value("insert into accounts(account,catId) values(@p0,1)", supplier);
            value("insert into customers(customer,accId,csb,custNo,localStNo,placeId) select account,accId,'S',@p1,'32AC',0 from accounts where account=@p0", supplier, "R" + run);
            string accId = scalar("select accId from customers where customer=@p0", supplier);
            string igId = scalar("select min(igId) from itemsGroup");
            // The base 700000 and offsets 9 and 8 keep these ids apart from the purchase test's
            // ids on the 1100000 base.
            int srcId = run * 10 + 700009, prodId = run * 10 + 700008;
            value("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,@p0,@p1,@p2,1,1,5,6)", prodId, "RETURNED " + run + "Y", int.Parse(igId));
            DateTime day = new DateTime(2013, 1 + run % 12, 7);
            value("insert into purReturnMaster(accId,srcId,entryNo,account,locationId,amount,returnDate,interState,ast,taxesAsSum,tcs) values(@p0,@p1,@p2,1,1,224,@p3,'0','0',0,0)",
                int.Parse(accId), srcId, "PR" + run, day);
            value("insert into purReturnSub(srcId,prodId,quantity,discountRs,rate,taxRs,taxRate,locationId,account) values(@p0,@p1,10,0,20,24,12,1,1)", srcId, prodId);
            datesAllowed();
            DateTime began = DateTime.Now.AddSeconds(-2);
            List<string> boxes = new List<string>();
            withScreen("Purchases Returns Register;VatSalesReport;2;purreturn", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFrom").Value = day;
                get<DateTimePicker>(screen, "dtpTo").Value = day;
                call(screen, "btnPurchaseSearch_Click", get<Button>(screen, "btnPurchaseSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Equal("12% Purch", g1.Columns[6].HeaderText);
                Assert.StartsWith(supplier + " [", g1.Rows[0].Cells[3].Value.ToString());
                // Only the rate columns and the total are compared: 10 x 20 = 200.00 at 12% with
                // tax 24.00, making 224.00.
                Assert.Equal(new[] { "PR" + run, "200.00", "24.00", "224.00" }, new[] { 1, 6, 7, 10 }.Select(c => g1.Rows[0].Cells[c].Value.ToString()));
                Assert.Equal("GRAND TOTAL", g1.Rows[1].Cells[3].Value.ToString());
                Assert.Equal("224.00", g1.Rows[1].Cells[10].Value.ToString());
                call(screen, "btnPrint_Click", get<Button>(screen, "btnPdf"));
                call(screen, "btnExporttoExcel_Click", get<Button>(screen, "btnExcel"));
            });
            Assert.True(File.GetLastWriteTime("/tmp/Purchases Tax Report.xls") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Purchases Tax Report.pdf") > began, string.Join("|", boxes));
        }

        /// <summary>
        /// The cess tab lists each bill's lines taxed above the rate given, by rate: a bill of 1 x 100
        /// at 12% (tax 12, cess 1.50) of a day of 2010 shows its invoice value, taxable value, half
        /// the tax and its cess, with the same grand total, and the PDF and Excel files are written.
        /// </summary>
        [Fact]
        public void TheCessTabListsTheBillsTaxedAboveTheRateWithTheirCess()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string code = "C" + run;
            // The commodity code is "Y" plus the last two digits of run, which keeps it apart from
            // the return test's "Z" code.
            scalar("insert into commodities(commodity,code,inventory) values(@p0,@p1,'Y')", "CESS TEST " + code, "Y" + (run % 100).ToString("00"));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "CESS TEST " + code);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p1,0)", int.Parse(cyId), "CESSED " + code);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", "CESSED " + code);
            // One number serves as both the bill id and the product id, and the sales line below
            // passes it twice.
            int srcId = run * 10 + 300000;
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", srcId, "CESSED " + code + "X", int.Parse(igId));
            DateTime day = new DateTime(2010, 1 + run % 12, 11);
            scalar("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,rounded,wSale,dpNo) values(@p0,1,@p1,0,@p2,1,1,0,112,0,'N',@p0)", srcId, "CS" + run, day);
            // One line of 1 x 100 at 12%, with tax 12 and a cess of 1.5.
            scalar("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,cessRs,utt,account,locationId) values(@p0,@p0,1,100,0,12,12,1.5,'R',1,1)", srcId);
            datesAllowed();
            DateTime began = DateTime.Now.AddSeconds(-2);
            List<string> boxes = new List<string>(), rows = new List<string>();
            withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage5");
                get<DateTimePicker>(screen, "dtpFrom5").Value = day;
                get<DateTimePicker>(screen, "dtpTo5").Value = day;
                // The rate limit is 5, and the 12% line is above it, so the bill is listed.
                get<TextBox>(screen, "txtGstRate5").Text = "5";
                call(screen, "btnSalesSearch5_Click", get<Button>(screen, "btnSalesSearch5"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g5").Rows)
                    rows.Add(string.Join(";", new[] { 1, 3, 5, 8, 9, 10 }.Select(c => r.Cells[c].Value)));
                call(screen, "btnPdf5_Click", get<Button>(screen, "btnPdf5"));
                call(screen, "btnExcel5_Click", get<Button>(screen, "btnExcel5"));
            });
            Assert.Equal(new[] { "CS" + run + ";Cash;112.00;100.00;6.00;1.50", ";GRAND TOTAL;112.00;100.00;6.00;1.50" }, rows.Take(2));
            Assert.True(File.GetLastWriteTime("/tmp/Sales Cess Report.pdf") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Sales Cess Report.xls") > began, string.Join("|", boxes));
        }

        /// <summary>
        /// The GST invoice register (its third tab) of the period in the screen's mode: each row's
        /// number, party, invoice value, taxable value and tax shares, then its PDF and Excel written.
        /// </summary>
        static List<string> gstRegister(string menuRow, DateTime from, DateTime to, List<string> boxes)
        {
            List<string> rows = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                // Both sales and sales return screens have a Tag containing "sale" and use the
                // sales search button. The purchase screens use the purchase one.
                string search = screen.Tag.ToString().Contains("sale") ? "btnSalesSearch3" : "btnPurchaseSearch3";
                get<DateTimePicker>(screen, "dtpFrom3").Value = from;
                get<DateTimePicker>(screen, "dtpTo3").Value = to;
                call(screen, search + "_Click", get<Button>(screen, search));
                // Waits for the background search to report back before the grid is read, as the
                // HSN test does.
                finishWork(screen);
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g3").Rows)
                    rows.Add(string.Join(";", new[] { "en3", "cu3", "nv3", "tv3", "cg3", "sg3" }.Select(c => r.Cells[get<int>(screen, c)].Value)));
                call(screen, "btnPdf9_Click", get<Button>(screen, "btnPdf3"));
                call(screen, "btnToExcel3_Click", get<Button>(screen, "btnExcel3"));
            });
            return rows;
        }

        /// <summary>
        /// Entered through their screens on a day of 2002: a cash bill of 2 at 10 with 12% GST
        /// (22.40), a return of 1 of them (11.20) and a supplier's invoice of 4 at 5 with 12% GST
        /// (22.40). The GST invoice register of that day lists each in its mode with its taxable value
        /// (the sales and the return with the tax halved into CGST and SGST and the grand total equal
        /// to the bill), and writes its PDF and Excel; a reversed period lists none. The sales
        /// register lists the bill with its net amount and total and writes its PDF and Excel.
        /// </summary>
        [Fact]
        public void ABillAReturnAndAPurchaseEnteredOnTheirScreensAreInTheRegisters()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // Each digit of run becomes a letter counted from 'A', for example 345 gives "DEF" and
            // the code "GSTDEF".
            string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray()), code = "GST" + letters;
            int prodId = run * 10 + 1100005;
            // The insert and the select of max(cyId) run in one batch, and the new commodity's id
            // comes back as the scalar.
            string cyId = scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N'); select max(cyId) from commodities", "GST TEST " + letters, "G" + letters.Substring(1));
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p1,0)", int.Parse(cyId), code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // A 12% schedule is linked to the item group from 2000 onwards, so a date in 2002
            // falls within it.
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax,hsnCode) values(@p0,12,@p0); select max(scheduleId) from schedules", "GST 12 " + code));
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1,sp2,mwp) values(@p0,1,@p1,@p2,1,1,8,9,9,9)", prodId, "ITEM " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,12,10,10,10,'NA')", prodId);
            // Stock of 10 and a batch that does not expire until 2099 leave enough on hand for the
            // sale of 2.
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,10,0,10)", prodId);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA,expiryDate,mrp,sp1) values(@p0,'B1',10,1,@p1,10,0,0,'2099-12-31',12,10)", 60000 + run * 10 + 5, prodId);
            string supplier = "GST SUPPLIER " + letters;
            value("insert into accounts(account,catId) values(@p0,1)", supplier);
            value("insert into customers(customer,accId,csb,custNo,phone,adress,localStNo,placeId,mobile,remarks,currencyId) select account,accId,'S',@p1,'NA','NA','32GS',0,'NA','NA',0 from accounts where account=@p0", supplier, "G" + run);
            datesAllowed();
            // The month is 1 to 12 and the day is 1 to 28, so the date always exists.
            DateTime day = new DateTime(2002, 1 + run % 12, 1 + run % 28);
            List<string> boxes = new List<string>();
            string billNo = "", returnNo = "";
            // Shared by the bill and the return screens: it picks cash, enters the item and then a
            // quantity, confirming each with an Enter key press sent to the key handler.
            Action<Form, string> sell = (screen, qty) =>
            {
                get<ComboBox>(screen, "cmbSaleTo").Text = "CASH";
                get<TextBox>(screen, "txtIc").Text = code + "1";
                call(screen, "txtIc_KeyPress", get<TextBox>(screen, "txtIc"), new KeyPressEventArgs('\r'));
                get<TextBox>(screen, "txtQy").Text = qty;
                call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
            };
            withScreen("Billing [Retail Sales - GST Billing];RetailSales;3;normalSales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpSalesDate").Value = day;
                sell(screen, "2");
                // The cash received is 22.40, the bill's full amount of 2 x 10 = 20 plus 12% tax
                // of 2.40.
                get<TextBox>(screen, "txtCurrency").Text = "22.40";
                // The entry number is read before saving so that the registers can be matched
                // against it.
                billNo = get<TextBox>(screen, "txtEntryNo").Text;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            withScreen("Sales Returns;RetailSales;3;normalReturnsSales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpReturnDate").Value = day;
                sell(screen, "1");
                returnNo = get<TextBox>(screen, "txtRetEntryNo").Text;
                call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
            });
            withScreen("Purchases;Purchases;2;purchase", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpDate").Value = day;
                get<ComboBox>(screen, "cmbCustomer").Text = supplier;
                get<TextBox>(screen, "txtEntryNo").Text = "GP" + letters;
                // A click on the purchase grid's first cell comes before the item is entered.
                call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(0, 0));
                get<TextBox>(screen, "txtIc").Text = code + "1";
                call(screen, "txtIc_KeyUp", get<TextBox>(screen, "txtIc"), new KeyEventArgs(Keys.Enter));
                get<TextBox>(screen, "txtQy").Text = "4";
                get<TextBox>(screen, "txtRt").Text = "5";
                call(screen, "txtCs_KeyUp", get<TextBox>(screen, "txtRt"), new KeyEventArgs(Keys.Enter));
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            // Taken after the three entry screens, so only the register and report exports count.
            DateTime began = DateTime.Now.AddSeconds(-2);
            // Taxable 20.00 with tax 2.40 split into 1.20 and 1.20. The grand total repeats the
            // bill because it is the only one on that day.
            Assert.Equal(new[] { billNo + ";CASH;22.40;20.00;1.20;1.20", ";GRAND TOTAL;22.40;20.00;1.20;1.20" },
                gstRegister("Sales Tax Register;VatSalesReport;3;sale", day, day, boxes).Take(2));
            Assert.True(File.GetLastWriteTime("/tmp/Sales Gst Report.pdf") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Sales Gst Report.xls") > began, string.Join("|", boxes));
            // The reversed period runs from day + 1 back to day and must not list the bill.
            Assert.DoesNotContain(gstRegister("Sales Tax Register;VatSalesReport;3;sale", day.AddDays(1), day, boxes), r => r.StartsWith(billNo + ";"));
            // The return of 1 x 10 = 10.00 with tax 1.20 split into 0.60 and 0.60, making 11.20.
            Assert.Equal(new[] { returnNo + ";Cash;11.20;10.00;0.60;0.60", ";GRAND TOTAL;11.20;10.00;0.60;0.60" },
                gstRegister("Sales Return Register[Bill Wise];VatSalesReport;3;salereturn", day, day, boxes).Take(2));
            // The purchase of 4 x 5 = 20.00 with tax 2.40 makes 22.40. Only the first six fields
            // of its row are compared.
            Assert.Equal("GP" + letters + ";" + supplier + ";22.40;20.00;1.20;1.20",
                string.Join(";", gstRegister("Purchases Tax Register;VatSalesReport;2;purchase", day, day, boxes)[0].Split(';').Take(6)));
            List<string> rows = new List<string>(), totals = new List<string>();
            withScreen("Sales Report;SalesReport;3;menuNormalSales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFromDate").Value = day;
                get<DateTimePicker>(screen, "dtpToDate").Value = day;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g1").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[10].Value));
                // The totals are read from the header texts of the totals grid.
                totals.AddRange(get<DataGridView>(screen, "g12").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                call(screen, "btnPdfMain_Click", get<Button>(screen, "btnPdfMain"));
                call(screen, "btnExporttoExcel_Click", get<Button>(screen, "btnExcelMain"));
            });
            Assert.Equal(billNo + ";22.40", rows[0]);
            Assert.Contains("22.40", totals);
            Assert.True(File.GetLastWriteTime("/tmp/SalesReport.pdf") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/Sales_Report.xls") > began, string.Join("|", boxes));
        }

        /// <summary>The report opened with a display setting of the registry set for it, then put back.</summary>
        static void withSetting(string key, string setting, Action job)
        {
            // An empty value counts the same as a missing row. In both cases the row is written
            // now and deleted afterwards, so an empty entry that existed before is not kept.
            string was = scalar("select entryValue from registryTable where fentry=@p0", key);
            if (was == null || was == "") value("insert into registryTable(fentry,entryValue) values(@p0,@p1)", key, setting);
            else value("update registryTable set entryValue=@p1 where fentry=@p0", key, setting);
            // The finally block puts the setting back even if the job fails, so other tests open
            // the report with the earlier display.
            try { job(); }
            finally
            {
                if (was == null || was == "") value("delete from registryTable where fentry=@p0", key);
                else value("update registryTable set entryValue=@p1 where fentry=@p0", key, was);
            }
        }

        /// <summary>
        /// With the work invoice page on (beside the other tabs), the work invoice tab lists the
        /// invoice of a customer's work order raised on a day of 2004 (work 300, tax 54) with its
        /// total, and writes its PDF and Excel files.
        /// </summary>
        [Fact]
        public void TheWorkInvoiceTabListsThePeriodsInvoicesAndWritesItsFiles()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string party = "WORK CLIENT " + run;
            value("insert into accounts(account,catId) values(@p0,1)", party);
            value("insert into customers(customer,accId,csb,custNo,localStNo,placeId) select account,accId,'C',@p1,'NA',0 from accounts where account=@p0", party, "W" + run);
            string accId = scalar("select accId from customers where customer=@p0", party);
            // The work order and its invoice share this id, and the invoice's woSrcId refers back
            // to it.
            int srcId = run * 10 + 200000;
            DateTime day = new DateTime(2004, 1 + run % 12, 13);
            value("insert into workOrders(srcId,entryNo,partyId,fdate,statusId) values(@p0,@p1,@p2,@p3,0)", srcId, "WO" + run, int.Parse(accId), day);
            // A work amount of 300 at 18% gives tax of 54, making the row total 354.
            value("insert into woInvoiceMaster(srcId,entryNo,fdate,amount,taxRate,taxRs,statusId,woSrcId) values(@p0,@p1,@p2,300,18,54,0,@p0)", srcId, "WI" + run, day);
            datesAllowed();
            DateTime began = DateTime.Now.AddSeconds(-2);
            List<string> boxes = new List<string>(), rows = new List<string>();
            // The setting "2" shows the work invoice page beside the other tabs.
            withSetting("svcTaxReportPage", "2", () => withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage7");
                get<DateTimePicker>(screen, "dtpFrom6").Value = day;
                get<DateTimePicker>(screen, "dtpTo6").Value = day;
                call(screen, "btnSearch6_Click", get<Button>(screen, "btnSearch6"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g6").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value)));
                call(screen, "btnPdf6_Click", get<Button>(screen, "btnPdf6"));
                call(screen, "btnExcel6_Click", get<Button>(screen, "btnExcel6"));
            }));
            // The date is formatted day, month, year, and the total row's label carries
            // DbModule.gCurrency. Exactly these two rows must be present.
            Assert.Equal(new[] { "WI" + run + ";" + day.ToString("dd/MM/yyyy") + ";" + party + ";300.00;54.00;354.00", ";;T O T A L [" + DbModule.gCurrency + "];300.00;54.00;354.00" }, rows);
            Assert.True(File.GetLastWriteTime("/tmp/WorkInvoice Report.pdf") > began, string.Join("|", boxes));
            Assert.True(File.GetLastWriteTime("/tmp/WorkInvoice Report.xls") > began, string.Join("|", boxes));
        }

        /// <summary>With the work invoice page alone (svcTaxReportPage 1), it opens shown, with its Search and PDF.</summary>
        [Fact]
        public void TheWorkInvoicePageAloneOpensWithItsSearchAndPdf()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            withSetting("svcTaxReportPage", "1", () => withScreen("Sales Tax Register;VatSalesReport;3;sale", new List<string>(), screen =>
                Assert.True(get<Button>(screen, "btnSearch6").Visible && get<Button>(screen, "btnPdf6").Visible)));
        }

        /// <summary>
        /// With the summary setting on, only the rate summary tab is left: the sales of a month of
        /// 2003 (two bills, 300 at 5% with tax 15 and 50 at 18% with tax 9) summed by rate, the tax
        /// halved into its two shares, with the grand total; its Excel and PDF files are written.
        /// </summary>
        [Fact]
        public void TheRateSummarySumsTheMonthsSalesByRate()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(2003, 2 + run % 9, 3);
            // The tag "S" takes the 100000 base in twoBills. The year 2003 keeps the rows out of
            // the other tests' periods.
            twoBills(day, "S");
            datesAllowed();
            DateTime began = DateTime.Now.AddSeconds(-2);
            List<string> boxes = new List<string>(), rows = new List<string>();
            withSetting("summaryTaxReport", "1", () => withScreen("Sales Tax Register;VatSalesReport;3;sale", boxes, screen =>
            {
                // Apart from a "Comparative Study" tab, the summary setting must leave only one
                // tab.
                Assert.Equal(new[] { "Rate Summary" }, get<TabControl>(screen, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).Where(t => t != "Comparative Study"));
                get<DateTimePicker>(screen, "dtpFrom7").Value = day.AddDays(-2);
                get<DateTimePicker>(screen, "dtpTo7").Value = day.AddDays(20);
                call(screen, "btnSaleSearch7_Click", get<Button>(screen, "btnSaleSearch7"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g7").Rows)
                    rows.Add(string.Join(";", new[] { 1, 2, 3, 4, 5, 6, 7 }.Select(c => r.Cells[c].Value)));
                call(screen, "btnExcel7_Click", get<Button>(screen, "btnExcel7"));
                // The PDF is produced by a button click, not by calling the handler by name.
                get<Button>(screen, "btnPdf7").PerformClick();
            }));
            // The 5% line is 200 + 100 = 300.00 with tax 15.00 halved to 7.50 each, making 315.00.
            Assert.Contains("Tax % of Sale;5.00;300.00;7.50;7.50;15.00;315.00", rows);
            // The 18% line is 50.00 with tax 9.00 halved to 4.50 each, making 59.00.
            Assert.Contains("Tax % of Sale;18;50.00;4.50;4.50;9.00;59.00", rows);
            Assert.Contains("GRAND TOTAL;;350.00;12.00;12.00;24.00;374.00", rows);
            Assert.True(File.GetLastWriteTime("/tmp/Sales Tax Report.xls") > began, string.Join("|", boxes));
            // The PDF is converted to text with pdftotext, keeping the layout, from the folder in
            // the printingMedia app setting, and read from its standard output.
            string pdf = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "SummarySales Report.pdf\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
            // The spaces in the regular expression allow any run of spaces between the columns of
            // the laid-out text.
            Assert.Matches(@"Tax % of Sale +18 +50\.00 +4\.50 +4\.50 +9\.00 +59\.00", pdf);
            Assert.Matches(@"GRAND TOTAL.* 350\.00 +12\.00 +12\.00 +24\.00 +374\.00", pdf);
        }

        /// <summary>The HSN register's Excel file holds the grid's rows in order from its first data row, each once.</summary>
        [Fact]
        public void TheHsnRegistersExcelFileHoldsEachRowOnce()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // The year 1998 and the "E" base keep this test's bills and products apart from the
            // other HSN test.
            DateTime day = new DateTime(1998, 2 + run % 9, 3);
            twoBills(day, "E");
            for (int k = 0; k < 2; k++)
                value("insert into itemsSub(prodId,unitId,mrp,sp1,sp4) values(@p0,1,0,0,0)", run * 10 + k + 1200000);
            datesAllowed();
            List<string> grid = new List<string>();
            withScreen("Sales Tax Register;VatSalesReport;3;sale", new List<string>(), screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage4");
                get<DateTimePicker>(screen, "dtpFrom4").Value = day.AddDays(-2);
                get<DateTimePicker>(screen, "dtpTo4").Value = day.AddDays(20);
                call(screen, "btnSalesSearch4_Click", get<Button>(screen, "btnSalesSearch4"));
                finishWork(screen);
                DataGridView g4 = get<DataGridView>(screen, "g4");
                // The last grid row is left out. Column 0 of every other row is collected, and an
                // empty cell becomes "".
                for (int r = 0; r < g4.RowCount - 1; r++) grid.Add((g4.Rows[r].Cells[0].Value ?? "").ToString());
                call(screen, "btnToExcel4_Click", get<Button>(screen, "btnExcel4"));
            });
            NPOI.SS.UserModel.ISheet sheet;
            // The workbook is read as the old .xls format, and only its first sheet is kept.
            using (FileStream xls = File.OpenRead("/tmp/Sales HSNwise Report.xls")) sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(xls).GetSheetAt(0);
            // Three data rows are numbered 1 to 3, followed by a row whose first cell is empty.
            Assert.Equal(new[] { "1", "2", "3", "" }, grid);
            // Grid row r must match sheet row r + 8 in order. A missing sheet row or cell counts
            // as "", so a row shifted or written twice would make them differ.
            Assert.Equal(grid, grid.Select((s, r) => sheet.GetRow(r + 8)?.GetCell(0)?.ToString() ?? ""));
        }

        /// <summary>The rate summary of two bills with six tax rates in all has every rate and the grand total.</summary>
        [Fact]
        public void TheRateSummaryOfTwoBillsAtSixRatesHasItsGrandTotal()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(1999, 2 + run % 9, 3);
            twoBills(day, "F");
            foreach (int rate in new[] { 0, 3, 12, 28 })
                scalar("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,@p0,1,100,0,@p1,@p1,'R',1,1)", run * 10 + 1300000, rate);
            datesAllowed();
            List<string> rows = new List<string>();
            withSetting("summaryTaxReport", "1", () => withScreen("Sales Tax Register;VatSalesReport;3;sale", new List<string>(), screen =>
            {
                get<DateTimePicker>(screen, "dtpFrom7").Value = day.AddDays(-2);
                get<DateTimePicker>(screen, "dtpTo7").Value = day.AddDays(20);
                call(screen, "btnSaleSearch7_Click", get<Button>(screen, "btnSaleSearch7"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g7").Rows)
                    rows.Add(string.Join(";", new[] { 1, 3, 4, 5, 6, 7 }.Select(c => r.Cells[c].Value)));
            }));
            // The two rates from twoBills and the four added here make six rate rows.
            Assert.Equal(6, rows.Count(r => r.StartsWith("Tax % of Sale;")));
            // Taxable value is 350 + 4 x 100 = 750.00 and tax is 24 + 0 + 3 + 12 + 28 = 67.00,
            // halved to 33.50 each, making 817.00.
            Assert.Contains("GRAND TOTAL;750.00;33.50;33.50;67.00;817.00", rows);
        }
    }
}
