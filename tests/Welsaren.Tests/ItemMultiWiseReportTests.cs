/*
 * Seeds sales straight into the database with scalar, then drives the multi-item report through
 * the shared screen helpers and reads its grids back as ';'-joined strings. twoSales writes a
 * group, a product and two bills of that product. Their fixed quantities, rates and tax give the
 * sums the tests expect. search sets the date tab's period, runs it and collects the rows. The run
 * number links every seeded name, bill number and id, so each test can find its own rows among
 * those that earlier runs left in the same database.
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
    /// The multi-item report (ItemMultiWiseReport) from its sales menu row: the quantity and amount
    /// of each product sold in the chosen period, with their total; none for a period that ends
    /// before it starts.
    /// </summary>
    public class ItemMultiWiseReportTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// Drawn once per test process from 100 to 998, since the upper bound of Next is excluded;
        /// every code, bill number and id seeded in one run contains it.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);

        public ItemMultiWiseReportTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The product sold in two bills (2 and 3 at 100, tax 5%, numbered k X run 0 and 1), as the sales save leaves them.</summary>
        static string twoSales(DateTime day, char k = 'M')
        {
            string code = k + run.ToString();
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(1,@p0,'N',@p1,0)", "MULTI " + code, code);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", code);
            // Product and bill ids follow one scheme. For run 123, k 'M' gives product 701230 with
            // bills 701230 and 701231, 'N' gives 701235 with bills 701235 and 701236, and 'O'
            // gives 701240 with bills 701240 and 701241.
            int prodId = run * 10 + 700000 + (k - 'M') * 5;
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,7,@p1,@p2,1,1,5,6)", prodId, "SOLD " + code + "X", int.Parse(igId));
            for (int b = 0; b < 2; b++)
            {
                int srcId = run * 10 + b + 700000 + (k - 'M') * 5;
                // Bill b is dated day + b and numbered k, X, run and b (MX1230, MX1231). Its
                // amount is the quantity times 100 plus 5%: 210 and 315.
                scalar("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,wSale,dpNo) values(@p0,1,@p1,0,@p2,1,1,0,@p3,'N',@p0)",
                    srcId, k + "X" + run + b, day.AddDays(b), (b + 2) * 105);
                // Quantities 2 and 3 at rate 100 with taxRs 10 and 15 make the product total 5
                // units and 200 + 300 + 25 = 525.
                scalar("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,@p1,@p2,100,0,@p3,5,'R',1,1)",
                    srcId, prodId, b + 2, (b + 2) * 5);
            }
            return "SOLD " + code + "X";
        }

        static List<string> search(DateTime from, DateTime to, List<string> boxes)
        {
            List<string> rows = new List<string>();
            withScreen("Sales [Multi Item Quantity Wise Report];ItemMultiWiseReport;3;sales", boxes, screen =>
            {
                get<DateTimePicker>(screen, "dtpFrom").Value = from;
                get<DateTimePicker>(screen, "dtpTo").Value = to;
                Button search = get<Button>(screen, "btnSearch");
                call(screen, "btnSearch_Click", search);
                // The search button stays disabled while the report runs. The loop pumps messages
                // and sleeps until the button is enabled again, for at most 300 rounds of 100 ms.
                // It does not fail on timeout; the grid is read as it stands.
                for (int i = 0; i < 300 && !search.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                // Cells 2 to 5 of each real row are joined and the new-row placeholder is skipped,
                // so a product is matched by its name prefix and its amount by the suffix.
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g1").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[3].Value, r.Cells[4].Value, r.Cells[5].Value));
            });
            return rows;
        }

        [Fact]
        public void TheSalesReportSumsEachProductSoldInThePeriod()
        {
            // Each test first checks that the fixture's start returned "Y" and shows its message
            // as the failure text otherwise.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            // The month is 1 + run % 12, so run 123 gives the 12th of April.
            DateTime day = new DateTime(2013, 1 + run % 12, 12);
            string item = twoSales(day);
            // A three-day period from the first bill's day covers both bills, dated day and day +
            // 1.
            List<string> rows = search(day, day.AddDays(3), boxes);
            Assert.Contains(boxes, b => b.Contains("[Continue?]"));
            Assert.Contains(rows, r => r.StartsWith(item + ";5;") && r.EndsWith(";525.00"));
            Assert.StartsWith("T O T A L;", rows.Last());
            Assert.EndsWith(";525.00", rows.Last());
            // A period that ends before it starts must list nothing for the product.
            Assert.DoesNotContain(search(day.AddDays(3), day, boxes), r => r.StartsWith(item));
        }

        /// <summary>
        /// The invoice-range tab sums the products of the bills numbered from the first to the last
        /// given (one prefix) with their total; two numbers of different prefixes are refused.
        /// </summary>
        [Fact]
        public void TheInvoiceRangeReportSumsTheProductsOfTheNumberedBills()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string item = twoSales(new DateTime(2013, 1 + run % 12, 20), 'N');
            List<string> boxes = new List<string>(), rows = new List<string>();
            withScreen("Sales [Multi Item Quantity Wise Report];ItemMultiWiseReport;3;sales", boxes, screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage4");
                // The first search pairs an N-numbered bill with an M-numbered one, which is
                // refused with the message checked below. The second search keeps one prefix.
                get<ComboBox>(screen, "cmbInvFrom4").Text = "NX" + run + "0";
                get<ComboBox>(screen, "cmbInvTo4").Text = "MX" + run + "1";
                call(screen, "btnSearch4_Click", get<Button>(screen, "btnSearch4"));
                get<ComboBox>(screen, "cmbInvTo4").Text = "NX" + run + "1";
                call(screen, "btnSearch4_Click", get<Button>(screen, "btnSearch4"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g4").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[3].Value, r.Cells[5].Value));
            });
            Assert.Equal("Select Same Invoice No Sequence under both Inv No Boxes [Ex., A101 to A125]..", boxes.First());
            // Only the product of the two numbered bills and the total row appear, each with 5
            // units and 525.00.
            Assert.Equal(new[] { item + ";5;525.00", "T O T A L;5;525.00" }, rows);
        }

        /// <summary>The sales-by-group tab sums the bills of the chosen location only (a bill of location 2 is left out).</summary>
        [Fact]
        public void TheSalesByGroupTabSumsTheChosenLocationsBillsOnly()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(2013, 1 + run % 12, 26);
            twoSales(day, 'O');
            // For run 123 this is bill 701242, for the 'O' product 701240.
            int srcId = run * 10 + 700012, prodId = run * 10 + 700010;
            scalar("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,wSale,dpNo) values(@p0,1,@p1,0,@p2,1,2,0,105,'N',@p0)", srcId, "OX" + run + "2", day);
            scalar("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,@p1,1,100,0,5,5,'R',1,2)", srcId, prodId);
            List<string> rows = new List<string>();
            withScreen("Sales [Multi Item Quantity Wise Report];ItemMultiWiseReport;3;sales", new List<string>(), screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage7");
                get<DateTimePicker>(screen, "dtpFrom7").Value = day;
                get<DateTimePicker>(screen, "dtpTo7").Value = day.AddDays(1);
                get<RadioButton>(screen, "optItemGroup7").Checked = true;
                call(screen, "btnSearch7_Click", get<Button>(screen, "btnSearch7"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g7").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[1].Value, r.Cells[2].Value));
            });
            // 500.00 is 2 × 100 + 3 × 100 from the two location-1 bills, without their tax.
            // Counting the location-2 bill as well would give 600.00.
            Assert.Contains("MULTI O" + run + ";500.00", rows);
        }
    }
}
