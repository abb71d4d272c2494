/*
 * Tests purchase orders and goods received notes on the PurchasesOrder screen, opened from two
 * menu rows, one for orders and one for GRNs. `product` inserts a product with its group, unit,
 * sale details, stock and schedule under one shared commodity, and returns the new id. `line`
 * writes a grid row's cells directly at the column indexes the screen holds in its fields.
 * `supplier` adds one supplier per run and reuses it. The tests save an order, read back the order
 * number the screen assigns, and then reopen or receive against it, checking rows in pOrderMaster
 * and pOrderSub, PDF files in /tmp, and the collected messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Purchase orders and goods received (PurchasesOrder), opened from their menu rows: an order
    /// of three products saved, reopened, received against as a GRN and both printed; a GRN whose
    /// quantities are typed keeps the order's tax; after an order number that is not found, a
    /// clicked line is still taken up; a supplier that is not on the list is refused.
    /// </summary>
    [Collection("Start")]
    public class PurchasesOrderTests
    {
        StartFixture start;
        /// <summary>
        /// Milliseconds since DateTime's zero point, mod 1000000, taken once per test run to tag
        /// codes and names.
        /// </summary>
        static readonly string run = (DateTime.Now.Ticks / 10000 % 1000000).ToString();

        public PurchasesOrderTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own group, with its unit, sale details, stock and tax schedule.</summary>
        static int product(int k)
        {
            string code = "P" + run + k;
            // All products share the 'ORDER TEST' commodity, which is created the first time it is
            // needed.
            if (scalar("select count(*) from commodities where commodity='ORDER TEST'") == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values('ORDER TEST','QOT',0,'Y','N')");
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) select cyId,@p0,'N',@p1,0 from commodities where commodity='ORDER TEST'", "ORDER TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // Takes the new id as the highest prodId plus one, read just before the insert.
            int prodId = int.Parse(scalar("select isnull(max(prodId),0)+1 from itemsMaster"));
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,discount) values(@p0,1,8,6,6,0)", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,0,0,0)", prodId);
            // Attaches the lowest schedule id from 2000-01-01 onwards.
            scalar("insert into schedulesWef(igId,scheduleId,wef) select @p0,min(scheduleId),'2000-01-01' from schedules", igId);
            return prodId;
        }

        /// <summary>A line of the order as the product lookup leaves it.</summary>
        static void line(Form screen, int row, int prodId, string qty, string rate)
        {
            DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[row];
            // Writes code "P" plus the id, the item text, quantity, rate, unit ratio and the
            // hidden product id, each at the column index read from the screen's fields.
            r.Cells[get<int>(screen, "ic")].Value = "P" + prodId;
            r.Cells[get<int>(screen, "it")].Value = "PRODUCT " + prodId;
            r.Cells[get<int>(screen, "qy")].Value = qty;
            r.Cells[get<int>(screen, "rt")].Value = rate;
            r.Cells[get<int>(screen, "ruh")].Value = "1";
            r.Cells[get<int>(screen, "pih")].Value = prodId.ToString();
        }

        static string supplier()
        {
            string name = "SUPPLIER " + run;
            // Inserts only once per run; later calls return the same supplier.
            if (scalar("select count(*) from customers where customer=@p0", name) == "0")
            {
                scalar("insert into accounts(account,catId) values(@p0,1)", name);
                scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,emailId,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA','NA',0 from accounts where account=@p0", name, "S" + run);
            }
            return name;
        }

        [Fact]
        public void AnOrderOfThreeIsSavedReopenedReceivedAndPrinted()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = { product(1), product(2), product(3) };
            string name = supplier(), orderNo = "";
            List<string> boxes = new List<string>();
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                call(screen, "cmbCustomer_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomer"));
                line(screen, 0, p[0], "4", "10");
                line(screen, 1, p[1], "5", "20");
                line(screen, 2, p[2], "6", "30");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                // The screen assigns the order number when the order is saved; it is read back
                // here for the later screens.
                orderNo = get<TextBox>(screen, "txtOrderNo").Text;
            });
            Assert.Contains("OK..", boxes);
            // `grn='N'` picks the order's own row, not a GRN made from it.
            string srcId = scalar("select srcId from pOrderMaster where entryNo=@p0 and grn='N'", orderNo);
            Assert.Equal("3", scalar("select count(*) from pOrderSub where srcId=@p0", int.Parse(srcId)));
            Assert.Equal(name, scalar("select c.customer from pOrderMaster m join customers c on m.accId=c.accId where m.srcId=@p0", int.Parse(srcId)));

            boxes.Clear();
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // The reopened row shows the item name that `product` stored ("PRODUCT P" + run +
                // "2"), read for the second line.
                Assert.Equal("PRODUCT P" + run + "2", g1.Rows[1].Cells[get<int>(screen, "it")].Value);
                Assert.Equal("6", g1.Rows[2].Cells[get<int>(screen, "qy")].Value);
                Assert.Equal(name, get<ComboBox>(screen, "cmbCustomer").Text);
                // Deletes the PDF first so that the `Exists` check only passes on a file written
                // by this print.
                File.Delete("/tmp/PurchaseOrder.pdf");
                call(screen, "btnPdfOrder_Click", get<Button>(screen, "btnPdfOrder"));
                Assert.True(File.Exists("/tmp/PurchaseOrder.pdf"));
            });

            boxes.Clear();
            withScreen("Goods Received Note [GRN];PurchasesOrder;2;grn", boxes, screen =>
            {
                get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // The second line shows "0/5" against its ordered quantity of 5, before any
                // receipt.
                Assert.Equal("0/5", g1.Rows[1].Cells[get<int>(screen, "qy0")].Value);
                for (int i = 0; i < 3; i++) g1.Rows[i].Cells[get<int>(screen, "qy")].Value = (i + 2).ToString();
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                // The first GRN of an order is numbered with the order number followed by "-1".
                Assert.Equal(orderNo + "-1", get<TextBox>(screen, "txtGrnNo").Text);
                File.Delete("/tmp/GRN.pdf");
                call(screen, "btnPdfGrn_Click", get<Button>(screen, "btnPdfGrn"));
                Assert.True(File.Exists("/tmp/GRN.pdf"));
            });
            Assert.Contains("OK..", boxes);
            // Finds the GRN row by its number, `grn='Y'`, and `viaSrcId` pointing back to the
            // order.
            string grnId = scalar("select srcId from pOrderMaster where entryNo=@p0 and grn='Y' and viaSrcId=@p1", orderNo + "-1", int.Parse(srcId));
            Assert.Equal("9", scalar("select sum(quantity) from pOrderSub where srcId=@p0", int.Parse(grnId)));
        }

        [Fact]
        public void AGrnOfAnOrderReceivedInFullKeepsTheOrdersTax()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int[] p = { product(4), product(5) };
            string name = supplier(), orderNo = "";
            List<string> boxes = new List<string>();
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                call(screen, "cmbCustomer_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomer"));
                for (int i = 0; i < 2; i++)
                {
                    line(screen, i, p[i], "2", "100");
                    // Each line has quantity 2 at rate 100, so 200, with tax 24.00 at 12.
                    get<DataGridView>(screen, "g1").Rows[i].Cells[get<int>(screen, "tx")].Value = "24.00";
                    get<DataGridView>(screen, "g1").Rows[i].Cells[get<int>(screen, "txh")].Value = "12";
                }
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                orderNo = get<TextBox>(screen, "txtOrderNo").Text;
            });
            withScreen("Goods Received Note [GRN];PurchasesOrder;2;grn", boxes, screen =>
            {
                get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                g1.CurrentCell = g1.Rows[0].Cells[get<int>(screen, "qy")];
                // Clicking the first quantity cell moves that line into the entry boxes.
                call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(get<int>(screen, "qy"), 0));
                for (int i = 0; i < 2; i++)
                {
                    get<TextBox>(screen, "txtQy").Text = "2";
                    // Each pass types 2 and then presses Return; the two passes receive both lines
                    // in full.
                    call(screen, "txtIc_KeyUp", get<TextBox>(screen, "txtQy"), new KeyEventArgs(Keys.D2));
                    call(screen, "txtQy_KeyPress", get<TextBox>(screen, "txtQy"), new KeyPressEventArgs('\r'));
                }
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
            });
            // The GRN's tax sums to 48, the 24 of each of the two order lines.
            Assert.Equal("48", scalar("select sum(s.taxRs) from pOrderSub s join pOrderMaster m on s.srcId=m.srcId where m.entryNo=@p0 and m.grn='Y'", orderNo + "-1"));
        }

        [Fact]
        public void AfterAnOrderNoNotFoundAClickedLineIsTakenUp()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int p = product(6);
            List<string> boxes = new List<string>();
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                line(screen, 0, p, "4", "10");
                // The line is written before looking up an order number that does not exist.
                get<TextBox>(screen, "txtOrderNo").Text = "NONE" + run;
                call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                g1.CurrentCell = g1.Rows[0].Cells[get<int>(screen, "qy")];
                call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(get<int>(screen, "qy"), 0));
                // The click still loads the line that was typed, shown by the item text set in
                // `line()`.
                Assert.Equal("PRODUCT " + p, get<TextBox>(screen, "txtIt").Text);
            });
            // The missing order number gives exactly one message.
            Assert.Equal(new List<string> { "Type a Valid Order No & Try Again.." }, boxes);
        }

        [Fact]
        public void ASupplierNotOnTheListIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                // No customer with this name has been inserted, so the handler refuses it.
                get<ComboBox>(screen, "cmbCustomer").Text = "NOBODY " + run;
                call(screen, "cmbCustomer_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomer"));
            });
            Assert.Contains("Type a Valid Supplier No & Try Again..", boxes);
        }
    }
}
